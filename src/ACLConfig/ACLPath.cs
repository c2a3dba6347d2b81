
namespace ACLConfig
{
    public class ACLPath
    {
        private string m_PathName = "";
        private ACLPermission m_Permission = new ACLPermission();

        public string PathName
        {
            get { return m_PathName; }
            set { m_PathName = value; }
        }

        public ACLPermission Permission
        {
            get { return m_Permission; }
            set { m_Permission = value; }
        }

        public ACLPath()
        {
        }

        /// <summary>
        /// The permission is copied through the ACLPermission copy constructor, so the copy's
        /// levels change apart from the source's.
        /// </summary>
        public ACLPath(ACLPath pathCpy)
        {
            this.PathName = pathCpy.PathName;
            this.Permission = new ACLPermission(pathCpy.Permission);
        }
    }
}
