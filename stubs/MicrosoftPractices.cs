// Stand-in for the namespaces Microsoft.Practices.Unity and Microsoft.Practices.ServiceLocation of
// Unity 4 and older, which no registry here serves: only the members that this project calls, each
// handing on to Unity 5 (container, lifetime, extensions) and CommonServiceLocator 2 (locator).
using System;
using System.Collections.Generic;
using CommonServiceLocator;

namespace Microsoft.Practices.Unity
{
    public interface IUnityContainer : global::Unity.IUnityContainer
    {
    }

    public class UnityContainer : global::Unity.UnityContainer, IUnityContainer
    {
    }

    public class ContainerControlledLifetimeManager : global::Unity.Lifetime.ContainerControlledLifetimeManager
    {
    }

    public static class UnityContainerExtensions
    {
        /// <summary>
        /// These overloads return void, unlike Unity's RegisterInstance, which returns the
        /// container so that calls can be chained.
        /// </summary>
        public static void RegisterInstance<T>(this IUnityContainer container, T instance)
        {
            global::Unity.UnityContainerExtensions.RegisterInstance(container, instance);
        }

        public static void RegisterInstance(this IUnityContainer container, Type type, object instance, ContainerControlledLifetimeManager lifetimeManager)
        {
            global::Unity.UnityContainerExtensions.RegisterInstance(container, type, instance, lifetimeManager);
        }

        public static T Resolve<T>(this IUnityContainer container)
        {
            return global::Unity.UnityContainerExtensions.Resolve<T>(container);
        }
    }

    public class UnityServiceLocator : ServiceLocatorImplBase
    {
        private readonly IUnityContainer container;

        public UnityServiceLocator(IUnityContainer container)
        {
            this.container = container;
        }

        protected override object DoGetInstance(Type serviceType, string key)
        {
            return this.container.Resolve(serviceType, key);
        }

        protected override IEnumerable<object> DoGetAllInstances(Type serviceType)
        {
            return global::Unity.UnityContainerExtensions.ResolveAll(this.container, serviceType);
        }
    }
}

namespace Microsoft.Practices.ServiceLocation
{
    public static class ServiceLocator
    {
        public static void SetLocatorProvider(ServiceLocatorProvider provider)
        {
            CommonServiceLocator.ServiceLocator.SetLocatorProvider(provider);
        }

        public static IServiceLocator Current
        {
            get
            {
                return CommonServiceLocator.ServiceLocator.Current;
            }
        }
    }
}
