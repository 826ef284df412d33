/*
 * Root of every entity type here; it stores nothing and only reports a name.
 */
namespace RCCEntity
{
    public class EntityBase
    {
        /// <summary>
        /// Built from GetType at each read, so a HeldEvent held through an EntityBase reference
        /// still returns "RCCEntity.HeldEvent", the full runtime type name.
        /// </summary>
        public string Name
        {
            get { return this.GetType().ToString(); }
        }
    }
}
