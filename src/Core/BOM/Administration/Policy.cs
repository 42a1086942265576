namespace BrariVan.Core.BOM.Administration
{
    /// <summary>
    /// A security policy shared by technicians. A private policy belongs to one technician.
    /// </summary>
    public class Policy : BOMObject
    {
        public Policy()
        {
            Technicians = new PolicyTechnicianCollection(this);
        }

        public string Name { get; set; }

        public bool IsPublic { get; set; }

        /// <summary>
        /// True for the one default policy.
        /// </summary>
        public bool IsDefault { get; set; }

        public TechnicianCollection Technicians { get; private set; }

        /// <summary>
        /// The policy's technicians: adding one makes this policy his, removing him clears it.
        /// </summary>
        private sealed class PolicyTechnicianCollection : TechnicianCollection
        {
            private readonly Policy _policy;

            public PolicyTechnicianCollection(Policy policy)
            {
                _policy = policy;
            }

            protected override void InsertItem(int index, Technician item)
            {
                base.InsertItem(index, item);
                item.Policy = _policy;
            }

            protected override void RemoveItem(int index)
            {
                if (this[index].Policy == _policy)
                {
                    this[index].Policy = null;
                }
                base.RemoveItem(index);
            }
        }
    }
}
