// Stand-in for NDesk.Options.OptionSet (not served by any registry): the parsing is done by the
// served Mono.Options; the Add overloads here only return this type so that chained calls keep it.
namespace NDesk.Options
{
    public class OptionSet : Mono.Options.OptionSet
    {
        public new OptionSet Add(string prototype, string description, System.Action<string> action)
        {
            base.Add(prototype, description, action);
            return this;
        }

        public new OptionSet Add<T>(string prototype, string description, System.Action<T> action)
        {
            base.Add<T>(prototype, description, action);
            return this;
        }
    }
}
