/*
 * Copies one dynamic property from a JSON payload onto a user record. The property's Value names
 * the JSON label, which gamsearchjsonlabel looks up. The user changes only when that lookup
 * succeeds, and then the property's Id chooses the target. Known ids go to fixed user fields. Flag
 * ids become true only when the trimmed, lower-cased text equals the localized "true" message.
 * securitypolicyid is checked against the repository, and any other non-blank id is appended as a
 * single-valued custom attribute. When the repository's tracing level is above zero, the inputs
 * and the resulting user are written as status messages.
 */
using System;
using System.Threading;
using GeneXus.Application;
using GeneXus.Cache;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Reorg;
using GeneXus.Resources;
using GeneXus.Utils;
using System.Security;
namespace Jalnora.Security.API
{
	public class gamexternalauthenticationgetdynatt : GXProcedure
	{
		public gamexternalauthenticationgetdynatt( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			IsMain = true;
			context.SetDefaultTheme("Modern");
		}

		public gamexternalauthenticationgetdynatt( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void release( )
		{
		}

		/// <summary>
		/// The user arrives by ref and is updated in place; the same object is handed back through
		/// aP3_User after executePrivate.
		/// </summary>
		public void execute( SdtCacheRepository aP0_CacheRepository ,
                             string aP1_jsonIn ,
                             SdtPropertySimpleSDT aP2_PropertySimpleSDT ,
                             ref SdtUserSDT aP3_User )
		{
			this.AV9CacheRepository = aP0_CacheRepository;
			this.AV12jsonIn = aP1_jsonIn;
			this.AV8PropertySimpleSDT = aP2_PropertySimpleSDT;
			this.AV15User = aP3_User;
			initialize();
			executePrivate();
			aP3_User=this.AV15User;
		}

		public SdtUserSDT executeUdp( SdtCacheRepository aP0_CacheRepository ,
                                      string aP1_jsonIn ,
                                      SdtPropertySimpleSDT aP2_PropertySimpleSDT )
		{
			// Uses the instance field aP3_User as the ref argument and returns the user held after
			// the run.
			execute(aP0_CacheRepository, aP1_jsonIn, aP2_PropertySimpleSDT, ref aP3_User);
			return AV15User ;
		}

		public void executeSubmit( SdtCacheRepository aP0_CacheRepository ,
                                   string aP1_jsonIn ,
                                   SdtPropertySimpleSDT aP2_PropertySimpleSDT ,
                                   ref SdtUserSDT aP3_User )
		{
			gamexternalauthenticationgetdynatt objgamexternalauthenticationgetdynatt;
			objgamexternalauthenticationgetdynatt = new gamexternalauthenticationgetdynatt();
			objgamexternalauthenticationgetdynatt.AV9CacheRepository = aP0_CacheRepository;
			objgamexternalauthenticationgetdynatt.AV12jsonIn = aP1_jsonIn;
			objgamexternalauthenticationgetdynatt.AV8PropertySimpleSDT = aP2_PropertySimpleSDT;
			objgamexternalauthenticationgetdynatt.AV15User = aP3_User;
			// The worker copies the caller's context settings and is initialized before it is
			// queued; the method returns without waiting, so aP3_User gets back the user this
			// instance holds.
			objgamexternalauthenticationgetdynatt.context.SetSubmitInitialConfig(context);
			objgamexternalauthenticationgetdynatt.initialize();
			ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objgamexternalauthenticationgetdynatt);
			aP3_User=this.AV15User;
		}

		private void executePrivateCatch( Object stateInfo )
		{
			try
			{
				((gamexternalauthenticationgetdynatt)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog("GeneXus 16 U4 - Trunk", e);
				throw ;
			}
		}

		void executePrivate( )
		{
			// Tracing is on for any level above zero; at that level every input is dumped as JSON
			// before the lookup.
			if ( AV9CacheRepository.gxTpr_Enabletracing > 0 )
			{
				context.StatusMessage( "GAMTrace-==+GAMExternalAuthenticationGetDynAtt ====== START ---") ;
				context.StatusMessage( "GAMTrace-Parm1:" + AV9CacheRepository.ToJSonString(false, true)) ;
				context.StatusMessage( "GAMTrace-Parm2:" + AV12jsonIn) ;
				context.StatusMessage( "GAMTrace-Parm3:" + AV8PropertySimpleSDT.ToJSonString(false, true)) ;
				context.StatusMessage( "GAMTrace-Parm4:" + AV15User.ToJSonString(false, true)) ;
			}
			// The property's Value is the label to search for, and AV17Value receives the text
			// found. If the lookup returns false, the user is left untouched and only the end
			// trace runs.
			if ( new Jalnora.Security.gamsearchjsonlabel(context).executeUdp( AV9CacheRepository,  AV12jsonIn,  AV8PropertySimpleSDT.gxTpr_Value, out  AV17Value) )
			{
				// Ids are compared as whole strings, and the first matching branch wins; every id
				// not listed here falls through to the custom-attribute branch.
				if ( StringUtil.StrCmp(AV8PropertySimpleSDT.gxTpr_Id, "phone") == 0 )
				{
					AV15User.gxTpr_Phone = AV17Value;
				}
				else if ( StringUtil.StrCmp(AV8PropertySimpleSDT.gxTpr_Id, "address") == 0 )
				{
					AV15User.gxTpr_Address = AV17Value;
				}
				else if ( StringUtil.StrCmp(AV8PropertySimpleSDT.gxTpr_Id, "address2") == 0 )
				{
					AV15User.gxTpr_Address2 = AV17Value;
				}
				else if ( StringUtil.StrCmp(AV8PropertySimpleSDT.gxTpr_Id, "city") == 0 )
				{
					AV15User.gxTpr_City = AV17Value;
				}
				else if ( StringUtil.StrCmp(AV8PropertySimpleSDT.gxTpr_Id, "state") == 0 )
				{
					AV15User.gxTpr_State = AV17Value;
				}
				else if ( StringUtil.StrCmp(AV8PropertySimpleSDT.gxTpr_Id, "postcode") == 0 )
				{
					AV15User.gxTpr_Postcode = AV17Value;
				}
				else if ( StringUtil.StrCmp(AV8PropertySimpleSDT.gxTpr_Id, "dontreceiveinformation") == 0 )
				{
					// If the localized "true" message is "true", then " TRUE " matches after
					// trimming and lowering and sets the flag, while "yes" or "1" clears it.
					if ( StringUtil.StrCmp(StringUtil.Trim( StringUtil.Lower( AV17Value)), context.GetMessage( "true", "")) == 0 )
					{
						AV15User.gxTpr_Dontreceiveinformation = true;
					}
					else
					{
						AV15User.gxTpr_Dontreceiveinformation = false;
					}
				}
				else if ( StringUtil.StrCmp(AV8PropertySimpleSDT.gxTpr_Id, "isblocked") == 0 )
				{
					// Blocking also stamps the block date and queues an error in the local list.
					// Unblocking resets the date to DateTime.MinValue, so a stale block date does
					// not survive.
					if ( StringUtil.StrCmp(StringUtil.Trim( StringUtil.Lower( AV17Value)), context.GetMessage( "true", "")) == 0 )
					{
						AV15User.gxTpr_Isblocked = true;
						// AV13Now is set to the current time, which is stored as the block date.
						AV13Now = DateTimeUtil.Now( context);
						AV15User.gxTpr_Lastblockeddate = AV13Now;
						AV10Error = new Jalnora.Security.SdtErrorSDT(context);
						AV10Error.gxTpr_Code = (long)(10);
						AV10Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV10Error.gxTpr_Code);
						// Error code 10 gets its message text from gxdomaingamerrormessages.
						AV11Errors.Add(AV10Error, 0);
					}
					else
					{
						AV15User.gxTpr_Isblocked = false;
						AV15User.gxTpr_Lastblockeddate = DateTime.MinValue;
					}
				}
				else if ( StringUtil.StrCmp(AV8PropertySimpleSDT.gxTpr_Id, "cannotchangepassword") == 0 )
				{
					if ( StringUtil.StrCmp(StringUtil.Trim( StringUtil.Lower( AV17Value)), context.GetMessage( "true", "")) == 0 )
					{
						AV15User.gxTpr_Cannotchangepassword = true;
					}
					else
					{
						AV15User.gxTpr_Cannotchangepassword = false;
					}
				}
				else if ( StringUtil.StrCmp(AV8PropertySimpleSDT.gxTpr_Id, "mustchangepassword") == 0 )
				{
					if ( StringUtil.StrCmp(StringUtil.Trim( StringUtil.Lower( AV17Value)), context.GetMessage( "true", "")) == 0 )
					{
						// Setting the must-change flag also records an error with code 23 in the
						// same local list.
						AV15User.gxTpr_Mustchangepassword = true;
						AV10Error = new Jalnora.Security.SdtErrorSDT(context);
						AV10Error.gxTpr_Code = (long)(23);
						AV10Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV10Error.gxTpr_Code);
						AV11Errors.Add(AV10Error, 0);
					}
					else
					{
						AV15User.gxTpr_Mustchangepassword = false;
					}
				}
				else if ( StringUtil.StrCmp(AV8PropertySimpleSDT.gxTpr_Id, "passwordneverexpires") == 0 )
				{
					if ( StringUtil.StrCmp(StringUtil.Trim( StringUtil.Lower( AV17Value)), context.GetMessage( "true", "")) == 0 )
					{
						AV15User.gxTpr_Passwordneverexpires = true;
					}
					else
					{
						AV15User.gxTpr_Passwordneverexpires = false;
					}
				}
				else if ( StringUtil.StrCmp(AV8PropertySimpleSDT.gxTpr_Id, "securitypolicyid") == 0 )
				{
					// A blank or all-space value leaves the user's security policy as it was.
					if ( ! (String.IsNullOrEmpty(StringUtil.RTrim( AV17Value))) )
					{
						// The text is parsed with "." as the decimal separator and cast to int, so
						// "12" gives 12.
						AV14SecurityPolicyId = (int)(NumberUtil.Val( AV17Value, "."));
						// validsecuritypolicyid receives the repository id and may rewrite the
						// policy id by ref; the user gets whatever value comes back.
						new Jalnora.Security.validsecuritypolicyid(context ).execute(  AV9CacheRepository.gxTpr_Id, ref  AV14SecurityPolicyId) ;
						AV15User.gxTpr_Securitypolicyid = AV14SecurityPolicyId;
					}
				}
				else
				{
					// Unknown ids are traced with their id, label and found value before they
					// become attributes.
					if ( AV9CacheRepository.gxTpr_Enabletracing > 0 )
					{
						context.StatusMessage( "GAMTrace-User Attributes:"+StringUtil.Trim( AV8PropertySimpleSDT.gxTpr_Id)+":"+StringUtil.Trim( AV8PropertySimpleSDT.gxTpr_Value)+":"+AV17Value) ;
					}
					// A blank id is dropped instead of becoming an attribute with an empty name.
					if ( ! (String.IsNullOrEmpty(StringUtil.RTrim( AV8PropertySimpleSDT.gxTpr_Id))) )
					{
						AV16UserAtt = new SdtUserAttributeSDT(context);
						AV16UserAtt.gxTpr_Id = StringUtil.Trim( AV8PropertySimpleSDT.gxTpr_Id);
						AV16UserAtt.gxTpr_Ismultivalue = false;
						AV16UserAtt.gxTpr_Value = AV17Value;
						// Nothing checks for an existing attribute with the same id, so handling
						// the same property twice adds a second entry.
						AV15User.gxTpr_Attributes.Add(AV16UserAtt, 0);
					}
				}
			}
			// The closing trace shows the user as it is after any change.
			if ( AV9CacheRepository.gxTpr_Enabletracing > 0 )
			{
				context.StatusMessage( "GAMTrace-&User.....................:"+AV15User.ToJSonString(false, true)) ;
				context.StatusMessage( "GAMTrace-==++-GAMExternalAuthenticationGetDynAtt ====== END !!!") ;
			}
			this.cleanup();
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

		protected void CloseOpenCursors( )
		{
		}

		/// <summary>
		/// Resets the working values on every run, so one instance can be executed again without
		/// carrying over the found value, the block time or collected errors.
		/// </summary>
		public override void initialize( )
		{
			AV17Value = "";
			AV13Now = (DateTime)(DateTime.MinValue);
			AV10Error = new Jalnora.Security.SdtErrorSDT(context);
			AV11Errors = new GXBaseCollection<Jalnora.Security.SdtErrorSDT>( context, "ErrorSDT", "jalnora.security");
			AV16UserAtt = new SdtUserAttributeSDT(context);
			context.Gx_err = 0;
		}

		private int AV14SecurityPolicyId ;
		private String AV17Value ;
		private DateTime AV13Now ;
		private String AV12jsonIn ;
		private SdtUserSDT aP3_User ;
		private GXBaseCollection<Jalnora.Security.SdtErrorSDT> AV11Errors ;
		private Jalnora.Security.SdtPropertySimpleSDT AV8PropertySimpleSDT ;
		private Jalnora.Security.SdtCacheRepository AV9CacheRepository ;
		private Jalnora.Security.SdtErrorSDT AV10Error ;
		private SdtUserSDT AV15User ;
		private SdtUserAttributeSDT AV16UserAtt ;
	}

}
