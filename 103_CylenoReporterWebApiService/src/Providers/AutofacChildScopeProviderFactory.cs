/*
 * Builds the ASP.NET Core service provider as a child lifetime scope of an existing Autofac scope,
 * rather than as a new container. CreateBuilder hands the service collection back unchanged.
 * CreateServiceProvider then begins the child scope, named when a scope name was given. The
 * scope's builder receives the collection's registrations first and the optional extra
 * configuration after them.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Autofac;
using Autofac.Extensions.DependencyInjection;
using Microsoft.Extensions.DependencyInjection;

namespace Cyleno.Reporter.WebApiService.Providers
{
    [ExcludeFromCodeCoverage]
    public class AutofacChildScopeProviderFactory : IServiceProviderFactory<IServiceCollection>
    {
        private readonly Action<ContainerBuilder> _configurationAction;
        private readonly ILifetimeScope _parentScope;
        private readonly string _scopeName;

        public AutofacChildScopeProviderFactory(ILifetimeScope parentScope, string scopeName, Action<ContainerBuilder> configurationAction = null)
        {
            _parentScope = parentScope;
            _scopeName = scopeName;
            _configurationAction = configurationAction;
        }

        public AutofacChildScopeProviderFactory(ILifetimeScope parentScope, Action<ContainerBuilder> configurationAction = null)
        {
            _parentScope = parentScope;
            _scopeName = null;
            _configurationAction = configurationAction;
        }

        public IServiceCollection CreateBuilder(IServiceCollection services)
        {
            return services;
        }

        public IServiceProvider CreateServiceProvider(IServiceCollection services)
        {
            // An empty scope name is treated like null, so the child scope is anonymous in both
            // cases.
            var childScope = string.IsNullOrEmpty(_scopeName) ? _parentScope.BeginLifetimeScope(BuilderConfiguration) : _parentScope.BeginLifetimeScope(_scopeName, BuilderConfiguration);

            return new AutofacServiceProvider(childScope);
            
            void BuilderConfiguration(ContainerBuilder builder)
            {
                // Populate runs before the extra action, so registrations made in the action come
                // later and, in Autofac, become the default for a service already in the
                // collection.
                builder.Populate(services);
                _configurationAction?.Invoke(builder);
            }
        }
    }
}
