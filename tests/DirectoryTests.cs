/*
 * Checks the directory side of the service against each test's copy of directory.txt: lookup by
 * SID and name, search, group membership, password changes, the superuser entry, domain switching
 * and subscription synchronization. Two tests edit the directory file, and the server only sees
 * those edits after RefreshCache rereads it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.ServiceModel;
using MinoTia.Security.Authorization.PolicyAdministrationPoint;
using Xunit;

namespace Security.Tests {
    public class DirectoryTests : StandIn {
        /// <summary>
        /// Sorting uses the default culture-aware string comparer, which is why the expected lists
        /// mix capitalized and lowercase names in plain alphabetical order; an ordinal sort would
        /// put every capitalized name first.
        /// </summary>
        private static IEnumerable<string> Names(IEnumerable<UserGroup> accounts) {
            return accounts.Select(account => account.Name).OrderBy(name => name);
        }

        [Fact]
        public void UsersAndGroupsAreFound() {
            Assert.Equal("alice", Client.GetUserBySid("S-1-5-21-100-1001").Name);
            Assert.Equal("S-1-5-21-100-1002", Client.GetUserByUserName("bob").Sid);
            // A DOMAIN\name form reaches an account in another domain. A bare name is looked up in
            // the current domain, which is CORP at start, so the bare LAB name yields null.
            var dave = Client.GetUserByUserName(@"LAB\dave");
            Assert.Equal("LAB", dave.Domain);
            Assert.Null(Client.GetUserByUserName("dave"));

            // An empty domain searches only the current domain, since LAB accounts containing "a"
            // are not returned. The match ignores case and returns groups as well as users.
            Assert.Equal(new[] { "Accounting", "alice", "carol", "Managers" }, Names(Client.SearchUsers("", "A")));
            Assert.Equal(new[] { "dave", "Researchers" }, Names(Client.SearchUsers("LAB", "a")));

            var groups = new List<UserGroup> { Client.GetUserByUserName("Accounting"), Client.GetUserByUserName("Managers") };
            Assert.Equal(new[] { "alice", "bob", "carol" }, Names(Client.GetUsersForGroups(groups)));
            // GetAllUserRoles returns group names from both domains as plain strings.
            // GetUserGroupId gives a SID only for a group and null for a user.
            Assert.Equal(new[] { "Accounting", "Managers", "Researchers" }, Client.GetAllUserRoles().OrderBy(name => name));
            Assert.Equal("S-1-5-21-200-2001", Client.GetUserGroupId("Researchers"));
            Assert.Null(Client.GetUserGroupId("alice"));
        }

        [Fact]
        public void PasswordChangesNeedTheOldPassword() {
            Client.ChangeUserPassword("CORP", "alice", "alice-secret", "new-secret");
            Client.ChangeUserPassword("CORP", "alice", "new-secret", "newer-secret");
            // After two changes, the first new password is rejected, and an unknown user faults as
            // well.
            Assert.ThrowsAny<FaultException>(() => Client.ChangeUserPassword("CORP", "alice", "new-secret", "x"));
            Assert.ThrowsAny<FaultException>(() => Client.ChangeUserPassword("CORP", "nobody", "x", "y"));
        }

        [Fact]
        public void CallerIsSuperUserWhenTheDirectoryNamesIt() {
            // Dropping every line that starts with "superuser" and then appending one for the
            // account the tests run under makes the result depend only on that single entry.
            var others = File.ReadAllLines(DirectoryFile).Where(line => !line.StartsWith("superuser"));
            File.WriteAllLines(DirectoryFile, others);
            Client.RefreshCache();
            Assert.False(Client.GetCallerIsSuperUser());

            File.AppendAllText(DirectoryFile, "superuser " + Environment.UserName + "\n");
            Client.RefreshCache();
            Assert.True(Client.GetCallerIsSuperUser());
        }

        [Fact]
        public void RefreshCacheReadsTheDirectoryAgain() {
            // Appended user lines take the form user DOMAIN name SID password; the new account
            // stays invisible until RefreshCache rereads the file.
            File.AppendAllText(DirectoryFile, "user LAB frank S-1-5-21-200-1003 frank-secret\n");
            Assert.Null(Client.GetUserByUserName(@"LAB\frank"));
            Client.RefreshCache();
            Assert.Equal("S-1-5-21-200-1003", Client.GetUserByUserName(@"LAB\frank").Sid);
        }

        [Fact]
        public void CurrentDomainSwitchesOnlyToKnownDomains() {
            Assert.Equal(new[] { "CORP", "LAB" }, Client.GetDomains());
            Assert.Equal(new[] { "CORP", "LAB" }, Client.GetAvailableDomains());
            Assert.Equal("CORP", Client.GetCurrentDomain());

            Client.SetCurrentDomain("LAB");
            Assert.Equal("LAB", Client.GetCurrentDomain());
            Assert.Equal("dave", Client.GetUserByUserName("dave").Name);
            // An unknown domain faults and leaves the current domain as it was.
            Assert.ThrowsAny<FaultException>(() => Client.SetCurrentDomain("NOWHERE"));
            Assert.Equal("LAB", Client.GetCurrentDomain());
        }

        [Fact]
        public void SynchronizingSetsOnlyTheListedSubscriptions() {
            // The one-second margins on both ends absorb clock and rounding differences, and the
            // stored time is converted to UTC before the comparison.
            var before = DateTime.UtcNow.AddSeconds(-1);
            Client.SyncronizeAllSubscribers(new List<string> { "billing" });
            var subscriptions = Client.GetSubscriptions().ToDictionary(subscription => subscription.Id);
            Assert.InRange(subscriptions["billing"].LastSynchronized.Value.ToUniversalTime(), before, DateTime.UtcNow.AddSeconds(1));
            Assert.Null(subscriptions["reports"].LastSynchronized);
            // A list that contains an unknown id faults as a whole: the known id in the same list
            // stays unsynchronized.
            Assert.ThrowsAny<FaultException>(() => Client.SyncronizeAllSubscribers(new List<string> { "reports", "unknown" }));
            Assert.Null(Client.GetSubscriptions().Single(subscription => subscription.Id == "reports").LastSynchronized);
        }
    }
}
