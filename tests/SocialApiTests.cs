/*
 * Checks small behaviours of the social API library: which payment providers return a controller,
 * and how that controller answers a checkout, what a lookup exception keeps, and the context
 * fallback on entities.
 */
using System;
using Pridavex.CoreSocial.API;
using Pridavex.CoreSocial.API.Model;
using Xunit;

public class SocialApiTests
{
	/// <summary>
	/// Subclass whose only addition is a way to set Context to null, so the test can see the base
	/// class still returns a non-null value.
	/// </summary>
	private sealed class TestEntity : EntityWithContext
	{
		public TestEntity() : base("id")
		{
		}

		public void ClearContext()
		{
			Context = null;
		}
	}

	[Fact]
	public void ControllerPaymentProviderCreatesControllerThatAnswersCheckoutUnpaid()
	{
		PridavexClient client = new PridavexClient();
		PaymentMethod method = new PaymentMethod();
		IPaymentProviderController controller =
			new ControllerPaymentProvider(null, null).CreateController(client, method);
		bool failed = false;
		bool succeeded = false;
		controller.RequestFailed += (sender, e) => failed = true;
		controller.CheckoutSucceeded += (sender, e) => succeeded = true;

		// With null arguments and a zero amount the controller must raise RequestFailed and never
		// CheckoutSucceeded.
		controller.DoCheckout(null, 0, null);

		Assert.Same(client, controller.Client);
		Assert.Same(method, controller.PaymentMethod);
		Assert.True(failed);
		Assert.False(succeeded);
	}

	[Fact]
	public void NullControllerPaymentProviderCreatesNoController()
	{
		// Given the same null arguments, this variant returns no controller at all.
		Assert.Null(new NullControllerPaymentProvider(null, null)
			.CreateController(new PridavexClient(), new PaymentMethod()));
	}

	[Fact]
	public void TypeLookupExceptionKeepsTypeAndMemberOnlyWhenGiven()
	{
		TypeLookupException full = new TypeLookupException("m", typeof(string), "Name");
		// Built with only a message, the exception returns null for both the expected type and the
		// member name.
		TypeLookupException plain = new TypeLookupException("m");

		Assert.Equal(typeof(string), full.GetExpectedType());
		Assert.Equal("Name", full.GetMemberName());
		Assert.Null(plain.GetExpectedType());
		Assert.Null(plain.GetMemberName());
	}

	[Fact]
	public void EntityWithContextContextIsNeverNull()
	{
		TestEntity entity = new TestEntity();
		Assert.NotNull(entity.Context);

		entity.ClearContext();

		Assert.NotNull(entity.Context);
	}
}
