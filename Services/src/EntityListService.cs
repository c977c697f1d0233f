/*
 * Empty service: a parameterless constructor, with no state or behaviour.
 */
using Domain;

namespace Services {
    public class EntityListService : IService {
        public EntityListService() {}
    }
}
