/*
 * Declares the data contracts the administration service exchanges. Roles, tasks and operations
 * share one definition shape; the other types describe accounts, pairings of roles with resources
 * or operations, entity types and subscriptions. Every property here is marked DataMember, so each
 * one crosses the wire.
 */
namespace MinoTia.Security.Authorization.PolicyAdministrationPoint {
    /// <summary>
    /// KnownType lets DataContractSerializer carry a Role, Task or Operation where the contract
    /// declares DefinitionBase, as in the List&lt;DefinitionBase&gt; results of the service. A new
    /// subclass sent that way needs its own KnownType here, or serialization fails.
    /// </summary>
    [System.Runtime.Serialization.DataContract]
    [System.Runtime.Serialization.KnownType(typeof(Role))]
    [System.Runtime.Serialization.KnownType(typeof(Task))]
    [System.Runtime.Serialization.KnownType(typeof(Operation))]
    public class DefinitionBase {
        /// <summary>
        /// With no Name given, each property's own name is its wire name, so renaming a property
        /// changes the contract that clients must match.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public System.Guid Id { get; set; }

        [System.Runtime.Serialization.DataMember]
        public string Name { get; set; }

        [System.Runtime.Serialization.DataMember]
        public string Description { get; set; }
    }

    /// <summary>
    /// Role, Task and Operation add no members; only the runtime type tells which kind a
    /// DefinitionBase is.
    /// </summary>
    [System.Runtime.Serialization.DataContract]
    public class Role : DefinitionBase {
    }

    [System.Runtime.Serialization.DataContract]
    public class Task : DefinitionBase {
    }

    [System.Runtime.Serialization.DataContract]
    public class Operation : DefinitionBase {
    }

    [System.Runtime.Serialization.DataContract]
    public class User {
        /// <summary>
        /// A string id, unlike the Guid of DefinitionBase; the example fills it with an account
        /// Sid.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string Id { get; set; }

        [System.Runtime.Serialization.DataMember]
        public string Name { get; set; }
    }

    [System.Runtime.Serialization.DataContract]
    public class UserGroup {
        [System.Runtime.Serialization.DataMember]
        public string Sid { get; set; }

        [System.Runtime.Serialization.DataMember]
        public string Name { get; set; }

        [System.Runtime.Serialization.DataMember]
        public string Domain { get; set; }

        [System.Runtime.Serialization.DataMember]
        public bool IsGroup { get; set; }
    }

    [System.Runtime.Serialization.DataContract]
    public class Role_Resource {
        [System.Runtime.Serialization.DataMember]
        public string ResourceId { get; set; }

        [System.Runtime.Serialization.DataMember]
        public Role Role { get; set; }
    }

    [System.Runtime.Serialization.DataContract]
    public class Role_Operation {
        [System.Runtime.Serialization.DataMember]
        public Role Role { get; set; }

        [System.Runtime.Serialization.DataMember]
        public Operation Operation { get; set; }
    }

    [System.Runtime.Serialization.DataContract]
    public class EntityType {
        [System.Runtime.Serialization.DataMember]
        public string Id { get; set; }

        [System.Runtime.Serialization.DataMember]
        public string Name { get; set; }
    }

    [System.Runtime.Serialization.DataContract]
    public class Subscription {
        [System.Runtime.Serialization.DataMember]
        public string Id { get; set; }

        [System.Runtime.Serialization.DataMember]
        public string Name { get; set; }

        [System.Runtime.Serialization.DataMember]
        public System.DateTime? LastSynchronized { get; set; }
    }
}
