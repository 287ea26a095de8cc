/*
 * Thin wrappers over Splat's static locator. Current and CurrentMutable read Splat's resolvers on
 * every access, so a resolver replaced in Splat is seen at once. The mixins forward GetService and
 * Register to the resolver they are given.
 */
using Splat;

namespace ServiceLocator
{
    /// <summary>The app's service locator: hands every call on to Splat's resolver.</summary>
    public static class Locator
    {
        public static IReadonlyDependencyResolver Current => Splat.Locator.Current;

        public static IMutableDependencyResolver CurrentMutable => Splat.Locator.CurrentMutable;
    }

    public static class DependencyResolverMixins
    {
        public static T GetService<T>(IReadonlyDependencyResolver resolver, string contract = null) => resolver.GetService<T>(contract);

        public static void Register<T>(IMutableDependencyResolver resolver, Func<T> factory) => resolver.Register(factory);
    }
}
