// Replacement for the maker's dependency library: container builders that hand on to
// Microsoft.Extensions.DependencyInjection. Every registration is a singleton.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Microsoft.Extensions.DependencyInjection;
using Solribex.Infraestrutura.Dependency;

namespace Solribex.Infraestrutura.Dependency
{
    public abstract class ContainerBuilder
    {
        public abstract IEnumerable<ContainerRegistration> Registrations { get; }

        public IServiceProvider Build()
        {
            var servicos = new ServiceCollection();
            foreach (var registro in Registrations)
                registro.Registrar(servicos);
            return servicos.BuildServiceProvider();
        }
    }

    public class ImmutableContainerBuilder : ContainerBuilder
    {
        readonly IReadOnlyList<ContainerRegistration> registros;

        public ImmutableContainerBuilder(IEnumerable<ContainerBuilder> builders)
        {
            registros = builders.SelectMany(b => b.Registrations).ToList();
        }

        public ImmutableContainerBuilder(IEnumerable<ContainerRegistration> registrations)
        {
            registros = registrations.ToList();
        }

        public override IEnumerable<ContainerRegistration> Registrations => registros;

        /// <summary>One instance of T for the whole container, built with its largest constructor.</summary>
        protected static ContainerRegistration CreateSingleton<T>() where T : class =>
            new ContainerRegistration(typeof(T), null, new[] { typeof(T) });

        protected static ContainerRegistration CreateSingleton<T>(Func<IServiceProvider, T> fabrica) where T : class =>
            new ContainerRegistration(typeof(T), fabrica, new[] { typeof(T) });
    }

    public sealed class ContainerRegistration
    {
        readonly Func<IServiceProvider, object> fabrica;

        internal ContainerRegistration(Type tipo, Func<IServiceProvider, object> fabrica, IReadOnlyList<Type> servicos)
        {
            Tipo = tipo;
            this.fabrica = fabrica;
            Servicos = servicos;
        }

        public Type Tipo { get; }

        /// <summary>The types the instance is served under; the first is its own type.</summary>
        public IReadOnlyList<Type> Servicos { get; }

        internal ContainerRegistration ComServicos(IEnumerable<Type> outros) =>
            new ContainerRegistration(Tipo, fabrica, Servicos.Concat(outros).Distinct().ToList());

        internal void Registrar(IServiceCollection servicos)
        {
            if (fabrica == null)
                servicos.AddSingleton(Tipo, Tipo);
            else
                servicos.AddSingleton(Tipo, fabrica);
            foreach (var servico in Servicos.Skip(1))
                servicos.AddSingleton(servico, sp => sp.GetRequiredService(Tipo));
        }
    }

    public static class ContainerRegistrationExtensions
    {
        /// <summary>Serves the instance under every interface its type implements too.</summary>
        public static ContainerRegistration WithAbstractions(this ContainerRegistration registration) =>
            registration.ComServicos(registration.Tipo.GetInterfaces());

        public static IEnumerable<ContainerRegistration> WithAbstractions(this IEnumerable<ContainerRegistration> registrations) =>
            registrations.Select(WithAbstractions);
    }
}

namespace Solribex.Presentation.View.XamarinForms.DependencyInversion
{
    /// <summary>
    /// What the view layer needs: the navigation, the main thread's synchronization context and
    /// the context that runs the screens. This stand-in has no icon fonts to register.
    /// </summary>
    public class XamarinFormsViewContainerBuilder : ImmutableContainerBuilder
    {
        public XamarinFormsViewContainerBuilder(bool usarIoneFontAwesome) : base(Registros())
        {
        }

        static IEnumerable<ContainerRegistration> Registros()
        {
            yield return CreateSingleton<NavigationController>();
            yield return CreateSingleton(sp => SynchronizationContext.Current);
            yield return CreateSingleton(sp => new PresentationExecutionContext(sp, sp.GetRequiredService<NavigationController>()));
        }
    }
}

namespace Solribex.Validation
{
    public static class Requires
    {
        public static void NotNull<T>(this T value, string parameterName) where T : class
        {
            if (value == null)
                throw new ArgumentNullException(parameterName);
        }
    }
}
