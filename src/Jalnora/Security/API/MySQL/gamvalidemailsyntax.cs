/*
 * Checks the syntax of an e-mail address and reports a failure as a one-item error collection. The
 * address is trimmed and lowercased, and that normalized form is handed back through the ref
 * parameter. An empty address, or one that gamisemailregexp accepts, yields an empty collection;
 * anything else gets error code 62 with its message looked up from gxdomaingamerrormessages.
 * execute returns the errors through an out parameter, and executeUdp returns them as its value.
 */
using System;
using System.Threading;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;

namespace Jalnora.Security.API.MySQL
{
	public class gamvalidemailsyntax : GXProcedure
	{
		string AV8Email;
		string aP0_Email;
		IGxCollection aP1_Errors ;
		[ObjectCollection(ItemType= typeof( SdtErrorSDT ))]
		IGxCollection AV10Errors ;
		SdtErrorSDT AV9Error;

		public gamvalidemailsyntax()
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			IsMain = true;
			context.SetDefaultTheme("Modern");
		}

		public gamvalidemailsyntax( IGxContext context)
		{
			this.context = context;
			IsMain = false;
		}

		public void release()
		{
		}
		public void execute(  ref string aP0_Email ,  out IGxCollection aP1_Errors )
		{
			this.AV8Email = aP0_Email;
			// A fresh collection on each call, so errors from earlier calls never carry over.
			this.AV10Errors = new GxObjectCollection( context, "ErrorSDT", "jalnora.security", "SdtErrorSDT", "Jalnora.Security.API.MySQL");
			initialize();
			executePrivate();
			aP0_Email=this.AV8Email;
			aP1_Errors=this.AV10Errors;
		}

		/// <summary>
		/// Same steps as execute, but the errors come back as the return value, which lets the
		/// check be used inline.
		/// </summary>
		public IGxCollection executeUdp(  ref string aP0_Email )
		{
			this.AV8Email = aP0_Email;
			this.AV10Errors = new GxObjectCollection( context, "ErrorSDT", "jalnora.security", "SdtErrorSDT", "Jalnora.Security.API.MySQL");
			initialize();
			executePrivate();
			aP0_Email=this.AV8Email;
			aP1_Errors=this.AV10Errors;
			return AV10Errors ;
		}

		public void executeSubmit(  ref string aP0_Email ,  out IGxCollection aP1_Errors )
		{
			gamvalidemailsyntax objgamvalidemailsyntax = new gamvalidemailsyntax();
			objgamvalidemailsyntax.AV8Email = aP0_Email;
			objgamvalidemailsyntax.AV10Errors = new GxObjectCollection( context, "ErrorSDT", "jalnora.security", "SdtErrorSDT", "Jalnora.Security.API.MySQL");
			objgamvalidemailsyntax.context.SetSubmitInitialConfig(context);
			objgamvalidemailsyntax.initialize();
			// Runs on a pool thread; the queued instance fills its own separate error collection.
			ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objgamvalidemailsyntax);
			aP0_Email=this.AV8Email;
			aP1_Errors=this.AV10Errors;
		}

		void executePrivateCatch( object stateInfo )
		{
			try
			{
				((gamvalidemailsyntax)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog( "GeneXus X Evolution 3 U13 - Tr", e);
				throw e ;
			}
		}

		protected void executePrivate()
		{
			// Surrounding spaces and capitals are dropped before testing, and the caller receives
			// this normalized form.
			AV8Email = StringUtil.Trim( StringUtil.Lower( AV8Email));
			// A blank address is not treated as an error: the method returns with no entries.
			if ( String.IsNullOrEmpty(StringUtil.RTrim( AV8Email)) )
			{
				cleanup();
				if (true) return;
			}
			// A true result means the syntax is accepted, so the method leaves with no entries.
			if ( new Jalnora.Security.API.MySQL.gamisemailregexp(context).executeUdp( AV8Email) )
			{
				cleanup();
				if (true) return;
			}
			// A new instance, so the added error is a separate object from the one built in
			// initialize.
			AV9Error = new SdtErrorSDT(context);
			AV9Error.gxTpr_Code = 62;
			AV9Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV9Error.gxTpr_Code);
			AV10Errors.Add(AV9Error, 0);
			cleanup();
		}

		public override void cleanup( )
		{
			CloseOpenCursors();
			if ( IsMain )
			{
				context.CloseConnections();
			}
			exitApplication();
		}

		protected void CloseOpenCursors()
		{
		}

		public override void initialize( )
		{
			AV9Error = new SdtErrorSDT(context);
			context.Gx_err = 0;
		}
	}
}
