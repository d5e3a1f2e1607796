// Stand-in for Autofac's Web API integration (Autofac.WebApi2), which no registry here serves. It holds
// only the members this project calls, written from those callers; the real Autofac container does the
// work, with one lifetime scope per request.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Web.Http;
using System.Web.Http.Controllers;
using System.Web.Http.Dependencies;
using System.Web.Http.Filters;
using System.Web.Http.ModelBinding;
using Autofac.Core.Lifetime;

namespace Autofac.Integration.WebApi
{
    public static class RegistrationExtensions
    {
        /// <summary>Registers the assemblies' controllers, one instance per request.</summary>
        public static void RegisterApiControllers(this ContainerBuilder builder, params Assembly[] controllerAssemblies)
        {
            builder.RegisterAssemblyTypes(controllerAssemblies)
                .Where(t => typeof(IHttpController).IsAssignableFrom(t) && t.Name.EndsWith("Controller", StringComparison.Ordinal))
                .InstancePerRequest();
        }

        /// <summary>Filter attributes get their properties injected from the container.</summary>
        public static void RegisterWebApiFilterProvider(this ContainerBuilder builder, HttpConfiguration configuration)
        {
            configuration.Services.RemoveAll(typeof(IFilterProvider), p => p is ActionDescriptorFilterProvider);
            builder.Register(c => new FilterProvider(c.Resolve<ILifetimeScope>())).As<IFilterProvider>().SingleInstance();
        }

        /// <summary>Model binders registered keyed by their model type are used for that type.</summary>
        public static void RegisterWebApiModelBinderProvider(this ContainerBuilder builder)
        {
            builder.Register(c => new BinderProvider(c.Resolve<ILifetimeScope>())).As<ModelBinderProvider>().SingleInstance();
        }

        private class FilterProvider : IFilterProvider
        {
            private readonly ILifetimeScope scope;
            private readonly ActionDescriptorFilterProvider attributes = new ActionDescriptorFilterProvider();

            public FilterProvider(ILifetimeScope scope) { this.scope = scope; }

            public IEnumerable<FilterInfo> GetFilters(HttpConfiguration configuration, HttpActionDescriptor actionDescriptor)
            {
                var filters = attributes.GetFilters(configuration, actionDescriptor).ToList();
                filters.ForEach(f => scope.InjectProperties(f.Instance));
                return filters;
            }
        }

        private class BinderProvider : ModelBinderProvider
        {
            private readonly ILifetimeScope scope;

            public BinderProvider(ILifetimeScope scope) { this.scope = scope; }

            public override IModelBinder GetBinder(HttpConfiguration configuration, Type modelType) => scope.ResolveOptionalKeyed<IModelBinder>(modelType);
        }
    }

    /// <summary>Web API's dependency resolver over an Autofac container: each request gets its own lifetime scope.</summary>
    public class AutofacWebApiDependencyResolver : IDependencyResolver
    {
        private readonly ILifetimeScope scope;

        public AutofacWebApiDependencyResolver(ILifetimeScope container) { scope = container; }

        public IDependencyScope BeginScope() => new AutofacWebApiDependencyResolver(scope.BeginLifetimeScope(MatchingScopeLifetimeTags.RequestLifetimeScopeTag));

        public object GetService(Type serviceType) => scope.ResolveOptional(serviceType);

        public IEnumerable<object> GetServices(Type serviceType) =>
            scope.IsRegistered(serviceType) ? (IEnumerable<object>)scope.Resolve(typeof(IEnumerable<>).MakeGenericType(serviceType)) : Enumerable.Empty<object>();

        public void Dispose() => scope.Dispose();
    }
}
