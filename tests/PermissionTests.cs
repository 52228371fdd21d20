/*
 * Checks role assignment to directory accounts and the permission records that link a resource, a
 * role and an operation, using SIDs from the directory file. Each test creates its roles and
 * operations, grants them singly or in bulk, lists and removes them, and the last test ties them
 * to resource types and entity types.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using MinoTia.Security.Authorization.PolicyAdministrationPoint;
using Xunit;

namespace Security.Tests {
    public class PermissionTests : StandIn {
        /// <summary>
        /// The first two constants are user SIDs and the third is a group SID. The group's
        /// assignment is what gives the second user a role without any direct assignment.
        /// </summary>
        private const string Alice = "S-1-5-21-100-1001", Bob = "S-1-5-21-100-1002", Accounting = "S-1-5-21-100-2001";

        private static IEnumerable<string> Names(IEnumerable<DefinitionBase> items) {
            return items.Select(item => item.Name).OrderBy(name => name);
        }

        [Fact]
        public void UsersHoldTheRolesOfTheirGroups() {
            var clerks = Client.AddRole("Clerks", "");
            var auditors = Client.AddRole("Auditors", "");
            Client.AddRole("Idle", "");
            Client.AssignUser(Alice, clerks);
            Client.AssignUser(Accounting, auditors);

            // The first user holds Clerks directly and Auditors through the group, so GetUserRoles
            // merges direct roles and group roles.
            Assert.Equal(new[] { "Auditors", "Clerks" }, Names(Client.GetUserRoles(new User { Id = Alice })));
            Assert.Equal("Auditors", Client.GetUserRoles(new User { Id = Bob }).Single().Name);
            // GetRoleUsers lists only the directly assigned account, meaning the group and not its
            // members.
            Assert.Equal("Accounting", Client.GetRoleUsers(new Guid(auditors)).Single().Name);
            // With false, user-defined roles are those with at least one account assigned, so Idle
            // is left out; with true, they are narrowed to roles also passed to AssignRole.
            Assert.Equal(new[] { "Auditors", "Clerks" }, Names(Client.GetUserDefinedRoles(false)));
            Client.AssignRole(new Guid(clerks));
            Assert.Equal("Clerks", Client.GetUserDefinedRoles(true).Single().Name);

            Client.DeassignUser(Accounting, auditors);
            Assert.Empty(Client.GetUserRoles(new User { Id = Bob }));
            Assert.Empty(Client.GetRoleUsers(new Guid(auditors)));
        }

        [Fact]
        public void PermissionsAreGrantedInsertedAndTakenAway() {
            var readers = Client.AddRole("Readers", "");
            var writers = Client.AddRole("Writers", "");
            var read = Client.AddOperation("Read", "");
            var write = Client.AddOperation("Write", "");

            // GrantPermission takes resource, operation, role, while
            // InsertPermissionForResourceAndOperation takes resource, role, operation, so each
            // call needs its own argument order.
            Client.GrantPermission("doc-1", read, readers);
            Client.InsertPermissionForResourceAndOperation("doc-1", writers, write);
            // The bulk call pairs the three arrays by index, so entry i is (resources[i],
            // roles[i], operations[i]); here both roles get Read on doc-2.
            Client.InsertPermissionsForResourcesAndOperations(new[] { "doc-2", "doc-2" }, new[] { readers, writers }, new[] { read, read });

            Assert.Equal(new[] { "Readers", "Writers" }, Names(Client.GetPolicy("doc-1")));
            var connected = Client.GetConnectedRolesAndOperations("doc-1").ToDictionary(link => link.Role.Name, link => link.Operation.Name);
            Assert.Equal("Read", connected["Readers"]);
            Assert.Equal("Write", connected["Writers"]);
            // GetBulkPolicies takes the resource ids as one comma-separated string and returns one
            // link per resource and role.
            var bulk = Client.GetBulkPolicies("doc-1,doc-2").Select(link => link.ResourceId + ":" + link.Role.Name).OrderBy(text => text);
            Assert.Equal(new[] { "doc-1:Readers", "doc-1:Writers", "doc-2:Readers", "doc-2:Writers" }, bulk);

            Client.RevokePermission("doc-1", read, readers);
            Client.DeletePermissionForResourceAndOperation("doc-1", writers, write);
            Assert.Empty(Client.GetPolicy("doc-1"));
            // Bulk deletion also matches by index, so it removes only the Readers entry on doc-2.
            Client.DeletePermissionsForResourcesAndOperations(new[] { "doc-2" }, new[] { readers }, new[] { read });
            Assert.Equal("Writers", Client.GetPolicy("doc-2").Single().Name);
            Client.ClearPermissionsForResource("doc-2");
            Assert.Empty(Client.GetPolicy("doc-2"));

            // Arrays of different lengths, here 1, 2 and 1, fault and leave no record behind for
            // doc-3.
            Assert.ThrowsAny<FaultException>(() => Client.InsertPermissionsForResourcesAndOperations(new[] { "doc-3" }, new[] { readers, writers }, new[] { read }));
            Assert.Empty(Client.GetPolicy("doc-3"));
        }

        [Fact]
        public void PermissionsAreFoundByResourceTypeAndActionsLinkToEntityTypes() {
            var readers = Client.AddRole("Readers", "");
            var read = Client.AddOperation("Read", "");
            var delete = Client.AddOperation("Delete", "");
            Client.InsertResource("doc-1", "document");
            Client.InsertResource("folder-1", "folder");
            Client.GrantPermission("doc-1", read, readers);
            Client.GrantPermission("folder-1", delete, readers);

            // Only operations granted on resources of the given type count. Delete was granted on
            // the folder, so only Read is returned.
            Assert.Equal("Read", Client.GetPermissionsByResourceType("document").Single().Name);

            // Entity type ids are the type strings passed to InsertResource, while the names
            // returned for an operation are capitalized, as "document" becomes "Document".
            Assert.Equal(new[] { "document", "folder" }, Client.GetEntityTypes().Select(type => type.Id).OrderBy(id => id));
            Client.AddActionEntityType("document", read);
            Client.AddActionEntityType("folder", read);
            Assert.Equal(new[] { "Document", "Folder" }, Client.GetActionEntityTypes(read).Select(type => type.Name).OrderBy(name => name));
            // Removing one link leaves the others in place, and an operation that was never linked
            // has no entity types.
            Client.DeleteActionEntityType("folder", read);
            Assert.Equal("Document", Client.GetActionEntityTypes(read).Single().Name);
            Assert.Empty(Client.GetActionEntityTypes(delete));
        }
    }
}
