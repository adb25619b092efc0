/*
 * Gives an entity a Context that subclasses may set and that is otherwise created on first read.
 */
namespace Pridavex.CoreSocial.API.Model {
	public abstract class EntityWithContext : Entity {
        private Context context;

        internal EntityWithContext(string identifier) : base(identifier) {
        }

        internal EntityWithContext(EntityReference reference) : base(reference) {
        }

        internal EntityWithContext(string identifier, EntityReference reference) : base(identifier, reference) {
        }

        public Context Context {
            get {
                // A null value, including one assigned through the protected setter, is replaced
                // here by a new Context(1) on the next read.
                if (context == null) {
                    context = new Context(1);
                }
                return context;
            }
            protected set {
                context = value;
            }
        }
    }
}
