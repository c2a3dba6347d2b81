/*
 * Represents a user with a password and access paths. It can look up one of its paths by exact
 * name, and it can be deep-copied with each path duplicated through that path's own copy
 * constructor.
 */
namespace ACLConfig
{
    public class ACLUser : ACLObject
    {
        private string m_Password = "";

        public string Password
        {
            get { return m_Password; }
            set { m_Password = value; }
        }

        public ACLUser()
        {
            this.ObjectType = ACLObjType.User;
        }

        public ACLPath FindPath(string pathString)
        {
            ACLPath path = null;

            if(this.AccessPaths != null)
            {
                foreach(ACLPath aPath in this.AccessPaths)
                {
                    // The == operator compares strings ordinally and is case-sensitive. The first
                    // match wins, and null is returned when nothing matches or there are no paths.
                    if(pathString == aPath.PathName)
                    {
                        path = aPath;
                        break;
                    }
                }
            }

            return path;
        }

        public ACLUser(ACLUser aclCpy)
        {
            this.Name = aclCpy.Name;
            this.ObjectType = aclCpy.ObjectType;
            this.Password = aclCpy.Password;
            this.ObjectLocation = aclCpy.ObjectLocation;

            if (aclCpy.AccessPaths != null)
            {
                // A fresh array of copied paths keeps the copy's paths independent of the
                // source's.
                AccessPaths = new ACLPath[aclCpy.AccessPaths.Length];

                for (int i = 0; i < AccessPaths.Length; i++)
                {
                    AccessPaths[i] = new ACLPath(aclCpy.AccessPaths[i]);
                }
            }
        }
    }
}
