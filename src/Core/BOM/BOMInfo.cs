namespace BrariVan.Core.BOM
{
    /// <summary>
    /// Base of the light read-only views of business objects. Two infos are equal when their type and id are.
    /// </summary>
    public abstract class BOMInfo
    {
        public int Id { get; protected set; }

        public string Name { get; protected set; }

        public override bool Equals(object obj)
        {
            return obj != null && obj.GetType() == GetType() && ((BOMInfo)obj).Id == Id;
        }

        public override int GetHashCode()
        {
            return Id.GetHashCode();
        }
    }
}
