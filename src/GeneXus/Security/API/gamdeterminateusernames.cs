/*
 * Splits a full name into first and last name on the given user and marks which of the two were
 * found. The name is trimmed, a space is appended, and the result is split on single whitespace
 * characters. A first pass counts the tokens, and a second pass assigns them by position according
 * to that count. The user and the validation flags are passed by reference and updated in place.
 * Trace messages record the inputs and the resulting user.
 */
using GeneXus.Core.genexus.common;
using System;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GeneXus.Security.API
{
	public class gamdeterminateusernames : GXProcedure
	{
		public gamdeterminateusernames( )
		{
			context = new GxContext( ) ;
            DataStoreUtil.LoadDataStores(context);
			IsMain = true;
			context.SetDefaultTheme("Modern");
		}

		public gamdeterminateusernames( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void execute( string aP0_FullName ,
                           ref SdtUserSDT aP1_User ,
                           ref SdtValidRequiredDataParSDT aP2_ValidRequiredDataPar )
		{
			this.AV11FullName = aP0_FullName;
			this.AV10User = aP1_User;
			this.AV12ValidRequiredDataPar = aP2_ValidRequiredDataPar;
			initialize();
			executePrivate();
			aP1_User=this.AV10User;
			aP2_ValidRequiredDataPar=this.AV12ValidRequiredDataPar;
		}

		public SdtValidRequiredDataParSDT executeUdp( string aP0_FullName ,
                                                    ref SdtUserSDT aP1_User )
		{
			// Starts from a new flags object, and this run sets its found flags on it.
			aP2_ValidRequiredDataPar = new SdtValidRequiredDataParSDT(context);
			execute(aP0_FullName, ref aP1_User, ref aP2_ValidRequiredDataPar);
			return AV12ValidRequiredDataPar ;
		}

		public void executeSubmit( string aP0_FullName ,
                                 ref SdtUserSDT aP1_User ,
                                 ref SdtValidRequiredDataParSDT aP2_ValidRequiredDataPar )
		{
			gamdeterminateusernames objgamdeterminateusernames;
			objgamdeterminateusernames = new gamdeterminateusernames();
			objgamdeterminateusernames.AV11FullName = aP0_FullName;
			objgamdeterminateusernames.AV10User = aP1_User;
			objgamdeterminateusernames.AV12ValidRequiredDataPar = aP2_ValidRequiredDataPar;
			objgamdeterminateusernames.context.SetSubmitInitialConfig(context);
			objgamdeterminateusernames.initialize();
			Submit( executePrivateCatch,objgamdeterminateusernames);
			aP1_User=objgamdeterminateusernames.AV10User;
			aP2_ValidRequiredDataPar=objgamdeterminateusernames.AV12ValidRequiredDataPar;
		}

		private void executePrivateCatch( object stateInfo )
		{
			try
			{
				((gamdeterminateusernames)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog("GeneXus 18 U6 - Trunk", e);
				throw;
			}
		}

		void executePrivate( )
		{
			context.StatusMessage( "GAMTrace-==+++GAMDeterminateUserNames ====== START ---") ;
			context.StatusMessage( "GAMTrace-&FullName:"+AV11FullName) ;
			// Logs the user as JSON before any change, so it can be compared with the trace at the
			// end.
			context.StatusMessage( "GAMTrace-&User:"+AV10User.ToJSonString(false, true)) ;
			context.StatusMessage( "GAMTrace-&ValidRequiredDataPar:"+AV12ValidRequiredDataPar.ToJSonString(false, true)) ;
			AV8CountFullName = 0;
			// Empty tokens, such as one between two spaces, count toward the totals but are never
			// assigned to a name.
			AV14UserFullName = StringUtil.Trim( AV11FullName)+" ";
			AV15GXV1 = GxRegex.Split( AV14UserFullName,"\\s");
			AV16GXV2 = 1;
			// This pass only counts; the total, empty tokens included, picks the assignment rule
			// used in the second pass.
			while ( AV16GXV2 <= AV15GXV1.Count )
			{
				AV13Value = AV15GXV1.GetString(AV16GXV2);
				AV8CountFullName = (short)(AV8CountFullName+1);
				AV16GXV2 = (int)(AV16GXV2+1);
			}
			AV9Count = 0;
			// Splits again, so the second pass walks the same tokens with its own position
			// counter.
			AV17GXV3 = GxRegex.Split( AV14UserFullName,"\\s");
			AV18GXV4 = 1;
			while ( AV18GXV4 <= AV17GXV3.Count )
			{
				AV13Value = AV17GXV3.GetString(AV18GXV4);
				// The position advances even for empty tokens, so a blank token still takes up a
				// slot.
				AV9Count = (short)(AV9Count+1);
				if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV13Value)) )
				{
					// With a total of 1, the single token replaces the first name.
					if ( AV8CountFullName == 1 )
					{
						AV10User.gxTpr_Firstname = StringUtil.Trim( AV13Value);
						AV12ValidRequiredDataPar.gxTpr_Hasfirstname = true;
					}
					else if ( AV8CountFullName == 2 )
					{
						// With a total of 2, position 1 replaces the first name and the other
						// position replaces the last name.
						if ( AV9Count == 1 )
						{
							AV10User.gxTpr_Firstname = StringUtil.Trim( AV13Value);
							AV12ValidRequiredDataPar.gxTpr_Hasfirstname = true;
						}
						else
						{
							AV10User.gxTpr_Lastname = StringUtil.Trim( AV13Value);
							AV12ValidRequiredDataPar.gxTpr_Haslastname = true;
						}
					}
					else if ( AV8CountFullName == 3 )
					{
						if ( AV9Count == 1 )
						{
							AV10User.gxTpr_Firstname = StringUtil.Trim( AV13Value);
							AV12ValidRequiredDataPar.gxTpr_Hasfirstname = true;
						}
						else
						{
							// With a total of 3, position 1 is the first name, and later non-empty
							// tokens are appended to the last name the user already had, each
							// followed by a space. Example: the tokens Ana, Lopez and an empty one
							// give first name Ana and add 'Lopez ' to the last name.
							AV10User.gxTpr_Lastname = AV10User.gxTpr_Lastname+StringUtil.Trim( AV13Value)+" ";
							AV12ValidRequiredDataPar.gxTpr_Haslastname = true;
						}
					}
					else
					{
						// With 4 or more, positions 1 and 2 are appended to the first name and the
						// rest to the last name, each with a trailing space. Example: Ana, Maria,
						// Lopez and an empty token give 'Ana Maria ' and 'Lopez '.
						if ( ( AV9Count == 1 ) || ( AV9Count == 2 ) )
						{
							AV10User.gxTpr_Firstname = AV10User.gxTpr_Firstname+StringUtil.Trim( AV13Value)+" ";
							AV12ValidRequiredDataPar.gxTpr_Hasfirstname = true;
						}
						else
						{
							AV10User.gxTpr_Lastname = AV10User.gxTpr_Lastname+StringUtil.Trim( AV13Value)+" ";
							AV12ValidRequiredDataPar.gxTpr_Haslastname = true;
						}
					}
				}
				AV18GXV4 = (int)(AV18GXV4+1);
			}
			// Traces the user after assignment, to match the trace at the start.
			context.StatusMessage( "GAMTrace-&User:"+AV10User.ToJSonString(false, true)) ;
			cleanup();
		}

		public override void cleanup( )
		{
			CloseOpenCursors();
			if ( IsMain )
			{
				context.CloseConnections();
			}
			ExitApp();
		}

		protected void CloseOpenCursors()
		{
		}

		public override void initialize( )
		{
			AV14UserFullName = "";
			AV15GXV1 = new GxSimpleCollection<string>();
			AV13Value = "";
			AV17GXV3 = new GxSimpleCollection<string>();
		}

		private short AV8CountFullName ;
		private short AV9Count ;
		private int AV16GXV2 ;
		private int AV18GXV4 ;
		private string AV11FullName ;
		private string AV14UserFullName ;
		private string AV13Value ;
		private GxSimpleCollection<string> AV15GXV1 ;
		private GxSimpleCollection<string> AV17GXV3 ;
		private SdtUserSDT AV10User ;
		private SdtUserSDT aP1_User ;
		private SdtValidRequiredDataParSDT AV12ValidRequiredDataPar ;
		private SdtValidRequiredDataParSDT aP2_ValidRequiredDataPar ;
	}

}
