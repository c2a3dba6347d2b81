/*
 * Stores one access level for each of seven permission types in a dictionary and converts it to
 * and from a compact string with one character per type. Both constructors fill the dictionary
 * before any property is read. The default one sets every type to NotSpecified, and the copy one
 * duplicates another instance's entries. FromString and ToString walk the types in enum value
 * order.
 */
using System;
using System.Collections.Generic;

namespace ACLConfig
{
    public class ACLPermission
    {
        /// <summary>
        /// Keyed by permission type. The property accessors index it directly, so a key missing
        /// from it would throw KeyNotFoundException.
        /// </summary>
        private Dictionary<ACLPermissionType, ACLPermissionLevel> _permissions = null;

        public ACLPermissionLevel Browse
        {
            get { return this._permissions[ACLPermissionType.Browse]; }
            set { this._permissions[ACLPermissionType.Browse] = value; }
        }

        public ACLPermissionLevel Add
        {
            get { return this._permissions[ACLPermissionType.Add]; }
            set { this._permissions[ACLPermissionType.Add] = value; }
        }

        public ACLPermissionLevel DARead
        {
            get { return this._permissions[ACLPermissionType.DARead]; }
            set { this._permissions[ACLPermissionType.DARead] = value; }
        }

        public ACLPermissionLevel DAWrite
        {
            get { return this._permissions[ACLPermissionType.DAWrite]; }
            set { this._permissions[ACLPermissionType.DAWrite] = value; }
        }

        public ACLPermissionLevel HDAWrite
        {
            get { return this._permissions[ACLPermissionType.HDAWrite]; }
            set { this._permissions[ACLPermissionType.HDAWrite] = value; }
        }

        public ACLPermissionLevel HDARead
        {
            get { return this._permissions[ACLPermissionType.HDARead]; }
            set { this._permissions[ACLPermissionType.HDARead] = value; }
        }

        public ACLPermissionLevel HDADelete
        {
            get { return this._permissions[ACLPermissionType.HDADelete]; }
            set { this._permissions[ACLPermissionType.HDADelete] = value; }
        }

        public ACLPermission()
        {
            this._permissions = new Dictionary<ACLPermissionType, ACLPermissionLevel>();
            this._permissions[ACLPermissionType.Browse] = ACLPermissionLevel.NotSpecified;
            this._permissions[ACLPermissionType.Add] = ACLPermissionLevel.NotSpecified;
            this._permissions[ACLPermissionType.DARead] = ACLPermissionLevel.NotSpecified;
            this._permissions[ACLPermissionType.DAWrite] = ACLPermissionLevel.NotSpecified;
            this._permissions[ACLPermissionType.HDARead] = ACLPermissionLevel.NotSpecified;
            this._permissions[ACLPermissionType.HDAWrite] = ACLPermissionLevel.NotSpecified;
            this._permissions[ACLPermissionType.HDADelete] = ACLPermissionLevel.NotSpecified;
        }

        public ACLPermission(ACLPermission aclPerm)
        {
            // A new dictionary is built from the source's entries, so later changes to either
            // object do not affect the other. A null argument throws NullReferenceException.
            _permissions = new Dictionary<ACLPermissionType, ACLPermissionLevel>(aclPerm._permissions);
        }

        /// <summary>
        /// Converts string with on,off permission settings into 
        /// permission object.
        /// </summary>
        /// <param name="Perm">Command string</param>
        public void FromString(string Perm)
        {
            // Surrounding whitespace is removed so it cannot shift the character positions.
            Perm = Perm.Trim();
            // Each type's numeric value serves as the character index. With "10", the type valued
            // 0 becomes Allow and the type valued 1 becomes Deny.
            foreach (int p in Enum.GetValues(typeof(ACLPermissionType)))
            {
                // A string with fewer characters than there are types ends the loop here, and the
                // remaining types keep their previous levels.
                if ((p + 1) > Perm.Length)
                    break;  // Done, nothing more to process

                ACLPermissionLevel level;
                switch (Perm[p])
                {
                    case '1':   // on
                        level = ACLPermissionLevel.Allow;
                        break;
                    case '0':   // off
                        level = ACLPermissionLevel.Deny;
                        break;
                    // Any character other than '1' or '0', such as the 'X' written by ToString,
                    // resets the type to NotSpecified.
                    default:
                        level = ACLPermissionLevel.NotSpecified;
                        break;
                }
                this._permissions[(ACLPermissionType)p] = level;
            }
        }

        /// <summary>
        /// Converts current setting into on, off string setting
        /// </summary>
        /// <returns>Command string</returns>
        public override string ToString()
        {
            // Characters are appended in the same enum order that FromString reads them. For
            // example, if the first two types are Allow and Deny and the rest are NotSpecified,
            // the result is "10" followed by one 'X' for each remaining type.
            string str = "";
            foreach (int p in Enum.GetValues(typeof(ACLPermissionType)))
            {
                switch (this._permissions[(ACLPermissionType)p])
                {
                    case ACLPermissionLevel.Allow:
                        str = str + "1";
                        break;
                    case ACLPermissionLevel.Deny:
                        str = str + "0";
                        break;
                    case ACLPermissionLevel.NotSpecified:
                        str = str + "X";
                        break;
                }
            }
            return str;
        }
    }
}
