/*
 * Exercises role, task and operation definitions through the client of the StandIn base, which
 * starts a fresh host for each test, so every test begins with no definitions. The tests cover
 * reconnecting, create, update and delete by id, lookup by name, composing operations into tasks
 * and roles, and the split between all roles and assigned ones.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using MinoTia.Security.Authorization.PolicyAdministrationPoint;
using Xunit;

namespace Security.Tests {
    public class DefinitionTests : StandIn {
        [Fact]
        public void ClientReconnectsAfterCloseAndAfterTheServerWasDown() {
            Client.AddRole("Readers", "read");
            // The role is added before Close so that the calls after it show the client still
            // reaching the same server state; GetUserDefinedRoles is empty because no account
            // holds the role.
            Client.Close();
            Assert.Single(Client.GetRoles(false));
            Assert.Empty(Client.GetUserDefinedRoles(false));
            Client.RefreshCache();

            // Reassigning Host keeps Dispose closing the live server. The empty list after the
            // restart shows that definitions are not expected to survive it, even though the same
            // directory file is reused.
            Host.Close();
            Assert.Throws<EndpointNotFoundException>(() => Client.GetRoles(false));
            Host = PolicyAdministrationStandIn.Program.Start(Address, DirectoryFile);
            Assert.Empty(Client.GetRoles(false));
        }

        [Fact]
        public void RolesTasksAndOperationsAreDefinedUpdatedAndDeleted() {
            var roleId = Client.AddRole("Readers", "read");
            var taskId = Client.AddTask("Browse", "browse");
            var operationId = Client.AddOperation("Open", "open");

            Assert.True(Client.UpdateRole(roleId, "Viewers", "view"));
            Assert.True(Client.UpdateTask(taskId, "Look", "look"));
            Assert.True(Client.UpdateOperation(operationId, "Read", "read"));
            // Update returns false instead of faulting, both for an unknown id and for a task's id
            // passed as a role.
            Assert.False(Client.UpdateRole(Guid.NewGuid().ToString(), "x", "x"));
            Assert.False(Client.UpdateRole(taskId, "x", "x"));

            var role = Client.GetRoleByName("Viewers");
            Assert.Equal(new Guid(roleId), role.Id);
            Assert.Equal("view", role.Description);
            // Excluding-id lookups return null when the only match carries the excluded id, and
            // still find the item when some other id is excluded, as for the operation below.
            Assert.Null(Client.GetRoleByNameExcludingId("Viewers", role.Id));
            Assert.Equal(new Guid(taskId), Client.GetTaskByName("Look").Id);
            Assert.Null(Client.GetTaskByNameExcludingId("Look", new Guid(taskId)));
            Assert.Equal(new Guid(operationId), Client.GetOperationByName("Read").Id);
            Assert.NotNull(Client.GetOperationByNameExcludingId("Read", Guid.NewGuid()));
            Assert.Equal("Look", Client.GetTasks().Single().Name);
            Assert.Equal("Read", Client.GetOperations().Single().Name);

            // DeleteRole returns the removed role's name, and null once the id is gone.
            Assert.Equal("Viewers", Client.DeleteRole(roleId));
            Assert.Null(Client.DeleteRole(roleId));
            Client.DeleteTask(taskId);
            Client.DeleteOperation(operationId);
            Assert.Empty(Client.GetRoles(false));
            Assert.Empty(Client.GetTasks());
            Assert.Empty(Client.GetOperations());
        }

        [Fact]
        public void OperationsAreComposedIntoTasksAndRoles() {
            var open = Client.AddOperation("Open", "");
            var save = Client.AddOperation("Save", "");
            var task = Client.AddTask("Edit", "");
            var editors = Client.AddRole("Editors", "");
            var admins = Client.AddRole("Admins", "");

            Client.AssignOperations(new List<string> { open, save }, task);
            Client.AssignOperations(new List<string> { task }, editors);
            Client.AssignOperations(new List<string> { task, open }, admins);

            Assert.Equal(new[] { "Open", "Save" }, Client.GetTaskDefinition(task).Select(item => item.Name).OrderBy(name => name));
            // Task resolves to the service's definition type, because System.Threading.Tasks is
            // not imported; the role's definition holds the task itself, not the task's
            // operations.
            Assert.IsType<Task>(Client.GetRoleDefinition(editors).Single());
            // Only items held by both roles remain: {Edit} and {Edit, Open} give Edit.
            Assert.Equal("Edit", Client.GetRolesDefinitionIntersect(new List<string> { editors, admins }).Single().Name);
            // IsChild is true for an item placed under another one and false for a role never
            // assigned anywhere; it turns false again once the only link is removed.
            Assert.True(Client.IsChild(save));
            Assert.False(Client.IsChild(editors));

            Client.DeassignOperations(new List<string> { save }, task);
            Assert.False(Client.IsChild(save));
            Assert.Equal("Open", Client.GetTaskDefinition(task).Single().Name);

            Client.DeleteOperation(open);
            Assert.Empty(Client.GetTaskDefinition(task));
            Assert.ThrowsAny<FaultException>(() => Client.AssignOperations(new List<string> { open }, save));
        }

        [Fact]
        public void OnlyAssignedRolesAreListedAsAssigned() {
            var readers = Client.AddRole("Readers", "");
            Client.AddRole("Writers", "");

            // GetRoles(true) lists only roles passed to AssignRole, while GetRoles(false) lists
            // every defined role.
            Client.AssignRole(new Guid(readers));
            Assert.Equal(2, Client.GetRoles(false).Count);
            Assert.Equal("Readers", Client.GetRoles(true).Single().Name);

            Client.DeassignRole(new Guid(readers));
            Assert.Empty(Client.GetRoles(true));
        }
    }
}
