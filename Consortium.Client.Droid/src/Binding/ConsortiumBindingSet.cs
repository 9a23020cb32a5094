/*
 * Builds ConsortiumBinding objects through a fluent chain and hands them to ConsortiumBindings in
 * one step. Bind creates a binding and adds it to the set at once, and each builder call fills one
 * field of that binding. The lambda forms of For and To become dotted member paths. Apply
 * registers the list under the owner, which binds each entry to the owner's current BindContext.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using Consortium.Client.Core;

namespace Consortium.Client.Droid
{
	/// <summary>
	/// The bindings a view makes in code: Bind(target).For(member).To(source).WithConversion(..),
	/// then Apply binds them all to the view's BindContext.
	/// </summary>
	public class ConsortiumBindingSet<TView, TViewModel>
	{
		private readonly IBindTarget m_owner;
		private readonly List<ConsortiumBinding> m_bindings = new List<ConsortiumBinding>();

		public ConsortiumBindingSet(IBindTarget owner)
		{
			m_owner = owner;
		}

		public ConsortiumBindingBuilder<TView, TViewModel, TTarget> Bind<TTarget>(TTarget target)
		{
			var binding = new ConsortiumBinding { Target = target };
			// Added before For or To run, so a binding left without a member is still applied;
			// Bind then treats a null TargetMember as the target's Click event.
			m_bindings.Add(binding);
			return new ConsortiumBindingBuilder<TView, TViewModel, TTarget>(this, binding);
		}

		public void Apply()
		{
			ConsortiumBindings.Add(m_owner, m_bindings);
			// ConsortiumBindings.Add has already put each binding in the owner's own list, so
			// clearing only stops a second Apply from adding and binding them twice.
			m_bindings.Clear();
		}

		/// <summary>"a.b.c" from v => v.a.b.c (a boxing conversion is looked through).</summary>
		internal static string PathOf(LambdaExpression expression)
		{
			var names = new List<string>();
			// A lambda typed to return object wraps a value-type member in a conversion, which
			// would hide the member chain.
			var body = expression.Body is UnaryExpression unary ? unary.Operand : expression.Body;
			// Walks from the outermost member inward, inserting at the front, so v =>
			// v.Theme.PrimaryColor gives "Theme.PrimaryColor". A body that is not a member access
			// gives "", which the binding reads like "this".
			for (var member = body as MemberExpression; member != null; member = member.Expression as MemberExpression)
				names.Insert(0, member.Member.Name);
			return string.Join(".", names);
		}
	}

	public class ConsortiumBindingBuilder<TView, TViewModel, TTarget>
	{
		private readonly ConsortiumBindingSet<TView, TViewModel> m_set;
		private readonly ConsortiumBinding m_binding;

		internal ConsortiumBindingBuilder(ConsortiumBindingSet<TView, TViewModel> set, ConsortiumBinding binding)
		{
			m_set = set;
			m_binding = binding;
		}

		public ConsortiumBindingBuilder<TView, TViewModel, TTarget> For(Expression<Func<TTarget, object>> property)
		{
			m_binding.TargetMember = ConsortiumBindingSet<TView, TViewModel>.PathOf(property);
			return this;
		}

		/// <summary>An event or property of the target by name.</summary>
		public ConsortiumBindingBuilder<TView, TViewModel, TTarget> For(string member)
		{
			m_binding.TargetMember = member;
			return this;
		}

		public ConsortiumBindingBuilder<TView, TViewModel, TTarget> To(Expression<Func<TViewModel, object>> source)
		{
			m_binding.SourcePath = ConsortiumBindingSet<TView, TViewModel>.PathOf(source);
			return this;
		}

		/// <summary>A path, a method or command name, "Event Method", "this" or "$container.Name".</summary>
		public ConsortiumBindingBuilder<TView, TViewModel, TTarget> To(string source)
		{
			m_binding.SourcePath = source;
			return this;
		}

		/// <summary>The context itself ("this").</summary>
		public ConsortiumBindingBuilder<TView, TViewModel, TTarget> ToViewModel() => To("this");

		public ConsortiumBindingBuilder<TView, TViewModel, TTarget> WithConversion(string converterName, object parameter = null)
		{
			m_binding.ConverterName = converterName;
			m_binding.ConverterParameter = parameter;
			return this;
		}

		public ConsortiumBindingBuilder<TView, TViewModel, TTarget> WithConversion(IBindingValueConverter converter, object parameter = null)
		{
			// A converter object wins: UpdateTarget looks up ConverterName only when Converter is
			// null.
			m_binding.Converter = converter;
			m_binding.ConverterParameter = parameter;
			return this;
		}

		/// <summary>
		/// Starts the next binding in the same set, so a chain can move from target to target.
		/// </summary>
		public ConsortiumBindingBuilder<TView, TViewModel, TNext> Bind<TNext>(TNext target) => m_set.Bind(target);

		public void Apply() => m_set.Apply();
	}

	public static class ConsortiumBindingExtensions
	{
		public static ConsortiumBindingSet<TView, TViewModel> CreateBindingSet<TView, TViewModel>(this IBindTarget view)
		{
			return new ConsortiumBindingSet<TView, TViewModel>(view);
		}
	}
}
