
/*
 * Holds one access-control entry: a name, a type, a location and the access paths that carry its
 * permissions.
 */
namespace ACLConfig
{
    public class ACLObject
    {
        private string m_Name = "";
        private ACLObjType m_ObjectType;
        private string m_ObjectLocation = "";
        /// <summary>
        /// Starts as null, not as an empty array, so any code reading AccessPaths must handle null.
        /// </summary>
        private ACLPath[] m_AccessPaths = null;

        public string Name
        {
            get { return m_Name; }
            set { m_Name = value; }
        }

        public ACLObjType ObjectType
        {
            get { return m_ObjectType; }
            set { m_ObjectType = value; }
        }

        public string ObjectLocation
        {
            get { return m_ObjectLocation; }
            set { m_ObjectLocation = value; }
        }

        public ACLPath[] AccessPaths
        {
            get { return m_AccessPaths; }
            set { m_AccessPaths = value; }
        }
    }
}
