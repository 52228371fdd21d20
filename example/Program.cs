/*
 * Builds a small policy through the administration client: an Editor role holding an Edit task
 * made of Open and Save operations. It then assigns a looked-up user to that role, grants Save on
 * one resource, and prints the roles the service reports for the resource and for the user.
 */
using System;
using System.Collections.Generic;
using MinoTia.Security.Authorization.PolicyAdministrationPoint;

namespace Example {
    // Sets up a small policy on the policy administration point and prints it.
    public static class Program {
        public static void Main() {
            using (var client = new AdministrativeFunctionsClient("BasicHttpBinding_IAdministrativeFunctions")) {
                var editor = client.AddRole("Editor", "edits documents");
                var edit = client.AddTask("Edit", "changes a document");
                var open = client.AddOperation("Open", "opens a document");
                var save = client.AddOperation("Save", "saves a document");
                client.AssignOperations(new List<string> { open, save }, edit);
                // AssignOperations also nests the task under the role: the role's id goes where
                // the parameter is named taskId.
                client.AssignOperations(new List<string> { edit }, editor);

                var alice = client.GetUserByUserName(@"CORP\alice");
                client.AssignUser(alice.Sid, editor);
                client.GrantPermission("report.docx", save, editor);

                Console.WriteLine("Policy of report.docx:");
                foreach (var role in client.GetPolicy("report.docx")) {
                    Console.WriteLine("  " + role.Name);
                }
                Console.WriteLine("Roles of " + alice.Domain + "\\" + alice.Name + ":");
                foreach (var role in client.GetUserRoles(new User { Id = alice.Sid, Name = alice.Name })) {
                    Console.WriteLine("  " + role.Name);
                }
            }
        }
    }
}
