/*
 * Inserts every error of a second list into the first list, ahead of the errors it already holds,
 * and returns the updated first list through its ref parameter. execute copies the arguments into
 * fields, runs initialize and then ExecutePrivate, and copies the list back; ExecutePrivate ends
 * in cleanup.
 */
using GeneXus.Application;
using GeneXus.Procedure;
using GeneXus.Utils;
using GeneXus.Data.NTier;
using System;
using System.Web;
namespace GeneXus.Security.API {
	public class gamconcaterrorsreverse : GXProcedure
	{
		public gamconcaterrorsreverse( )
		{
			// Standalone use builds its own context, so IsMain is true and cleanup will close that
			// context's connections.
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			IsMain = true;
			context.SetDefaultTheme("Modern", false );
		}

		public gamconcaterrorsreverse( IGxContext context )
		{
			this.context = context;
			// The caller's context is shared, so IsMain is false and cleanup leaves its
			// connections open.
			IsMain = false;
		}

		public void execute( ref GXBaseCollection<SdtErrorSDT> aP0_Errors ,
                           GXBaseCollection<SdtErrorSDT> aP1_ErrorsConcat )
		{
			this.AV9Errors = aP0_Errors;
			this.AV10ErrorsConcat = aP1_ErrorsConcat;
			initialize();
			ExecutePrivate();
			aP0_Errors=this.AV9Errors;
		}

		public void executeSubmit( ref GXBaseCollection<SdtErrorSDT> aP0_Errors ,
                                 GXBaseCollection<SdtErrorSDT> aP1_ErrorsConcat )
		{
			this.AV9Errors = aP0_Errors;
			this.AV10ErrorsConcat = aP1_ErrorsConcat;
			SubmitImpl();
			aP0_Errors=this.AV9Errors;
		}

		protected override void ExecutePrivate( )
		{
			// Adding at positions 1, 2, 3 and so on puts the added errors before the existing
			// ones, in their own order: Errors [X] with ErrorsConcat [A, B] gives [A, B, X].
			AV11i = 1;
			AV12GXV1 = 1;
			while ( AV12GXV1 <= AV10ErrorsConcat.Count )
			{
				AV8Error = ((SdtErrorSDT)AV10ErrorsConcat.Item(AV12GXV1));
				AV9Errors.Add(AV8Error, AV11i);
				AV11i = (short)(AV11i+1);
				AV12GXV1 = (int)(AV12GXV1+1);
			}
			cleanup();
		}

		public override void cleanup( )
		{
			CloseCursors();
			if ( IsMain )
			{
				context.CloseConnections();
			}
			ExitApp();
		}

		public override void initialize( )
		{
			AV8Error = new SdtErrorSDT(context);
		}

		private short AV11i ;
		private int AV12GXV1 ;
		private GXBaseCollection<SdtErrorSDT> AV9Errors ;
		private GXBaseCollection<SdtErrorSDT> aP0_Errors ;
		private GXBaseCollection<SdtErrorSDT> AV10ErrorsConcat ;
		private SdtErrorSDT AV8Error ;
	}

}
