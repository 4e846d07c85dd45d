/*
 * Copies the user properties and attributes from a login web-service result onto a user record. It
 * also records in the external-authentication output which account flags that result supplied, and
 * collects errors when the user turns out blocked or must change password. Callers use execute,
 * executeUdp (which also returns the error list) or executeSubmit. Each one stores the arguments
 * in fields and runs initialize to allocate scratch objects, then executePrivate does the
 * conversion and finishes by calling cleanup. The user and the output SDT are changed in place and
 * handed back through ref parameters. Trace messages are written only while the repository's
 * Enabletracing is above zero.
 */
using System;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
using GeneXus.Programs.genexussecuritycommon;
namespace GeneXus.Security.API
{
	public class gamconvertwsattdynandprop_tousersdt : GXProcedure
	{
		/// <summary>
		/// Standalone constructor: builds its own context, loads the data stores and sets IsMain,
		/// so cleanup will close the connections this instance owns.
		/// </summary>
		public gamconvertwsattdynandprop_tousersdt( )
		{
			context = new GeneXus.Application.GxContext();
			DataStoreUtil.LoadDataStores( context);
			IsMain = true;
			context.SetDefaultTheme("Modern", false);
		}

		/// <summary>
		/// Shares the caller's context; IsMain stays false, so cleanup leaves the caller's
		/// connections open.
		/// </summary>
		public gamconvertwsattdynandprop_tousersdt( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		/// <summary>
		/// Errors are always returned as a fresh collection, while the user and the output SDT are
		/// read in, updated by executePrivate and written back through their ref parameters.
		/// </summary>
		public void execute( SdtCacheRepository aP0_CacheRepository ,
                           SdtGAMWS_v20LoginOutSDT aP1_GAMWS_v20LoginOutSDT ,
                           ref SdtUserSDT aP2_User ,
                           ref SdtGAMExternalAuthenticationOutputSDT aP3_GAMExternalAuthenticationOutputSDT ,
                           out GXBaseCollection<SdtErrorSDT> aP4_Errors )
		{
			this.AV8CacheRepository = aP0_CacheRepository;
			this.AV13GAMWS_v20LoginOutSDT = aP1_GAMWS_v20LoginOutSDT;
			this.AV17User = aP2_User;
			this.AV11GAMExternalAuthenticationOutputSDT = aP3_GAMExternalAuthenticationOutputSDT;
			this.AV10Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security") ;
			// initialize must run after the input fields are set and before executePrivate: it
			// allocates the error list and the scratch SDTs but does not touch the four input
			// fields.
			initialize();
			executePrivate();
			aP2_User=this.AV17User;
			aP3_GAMExternalAuthenticationOutputSDT=this.AV11GAMExternalAuthenticationOutputSDT;
			aP4_Errors=this.AV10Errors;
		}

		/// <summary>
		/// Same work as execute, but the error list is the return value; an empty list means no
		/// property raised an error.
		/// </summary>
		public GXBaseCollection<SdtErrorSDT> executeUdp( SdtCacheRepository aP0_CacheRepository ,
                                                      SdtGAMWS_v20LoginOutSDT aP1_GAMWS_v20LoginOutSDT ,
                                                      ref SdtUserSDT aP2_User ,
                                                      ref SdtGAMExternalAuthenticationOutputSDT aP3_GAMExternalAuthenticationOutputSDT )
		{
			execute(aP0_CacheRepository, aP1_GAMWS_v20LoginOutSDT, ref aP2_User, ref aP3_GAMExternalAuthenticationOutputSDT, out aP4_Errors);
			return AV10Errors ;
		}

		/// <summary>
		/// Runs the conversion on a separate instance made with the parameterless constructor,
		/// whose context takes its submit settings from this one; Submit receives that instance
		/// together with executePrivateCatch as the callback.
		/// </summary>
		public void executeSubmit( SdtCacheRepository aP0_CacheRepository ,
                                 SdtGAMWS_v20LoginOutSDT aP1_GAMWS_v20LoginOutSDT ,
                                 ref SdtUserSDT aP2_User ,
                                 ref SdtGAMExternalAuthenticationOutputSDT aP3_GAMExternalAuthenticationOutputSDT ,
                                 out GXBaseCollection<SdtErrorSDT> aP4_Errors )
		{
			gamconvertwsattdynandprop_tousersdt objgamconvertwsattdynandprop_tousersdt;
			objgamconvertwsattdynandprop_tousersdt = new gamconvertwsattdynandprop_tousersdt();
			objgamconvertwsattdynandprop_tousersdt.AV8CacheRepository = aP0_CacheRepository;
			objgamconvertwsattdynandprop_tousersdt.AV13GAMWS_v20LoginOutSDT = aP1_GAMWS_v20LoginOutSDT;
			objgamconvertwsattdynandprop_tousersdt.AV17User = aP2_User;
			objgamconvertwsattdynandprop_tousersdt.AV11GAMExternalAuthenticationOutputSDT = aP3_GAMExternalAuthenticationOutputSDT;
			objgamconvertwsattdynandprop_tousersdt.AV10Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security") ;
         objgamconvertwsattdynandprop_tousersdt.context.SetSubmitInitialConfig(context);
         objgamconvertwsattdynandprop_tousersdt.initialize();
         Submit( executePrivateCatch,objgamconvertwsattdynandprop_tousersdt);
			aP2_User=this.AV17User;
			aP3_GAMExternalAuthenticationOutputSDT=this.AV11GAMExternalAuthenticationOutputSDT;
			aP4_Errors=this.AV10Errors;
		}

		/// <summary>
		/// Callback for Submit: stateInfo is the instance prepared by executeSubmit, and any
		/// exception is written to the event log and then rethrown unchanged.
		/// </summary>
		void executePrivateCatch( object stateInfo )
		{
			try
			{
				((gamconvertwsattdynandprop_tousersdt)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog("GeneXus 18 U6 - Trunk", e);
				throw;
			}
		}

		/// <summary>
		/// Works in two passes: first each recognised property is mapped onto a fixed user field or
		/// flag, then every attribute is appended to the user's attribute list.
		/// </summary>
		void executePrivate( )
		{
			if ( AV8CacheRepository.gxTpr_Enabletracing > 0 )
			{
				context.StatusMessage( "GAMTrace-==+++GAMConvertWSAttDynAndProp_ToUserSDT ====== START ---");
				context.StatusMessage( "GAMTrace-Parm2:" + AV13GAMWS_v20LoginOutSDT.ToJSonString(false, true));
				context.StatusMessage( "GAMTrace-Parm3:" + AV17User.ToJSonString(false, true));
			}
			if ( AV13GAMWS_v20LoginOutSDT.gxTpr_User.gxTpr_Properties.Count > 0 )
			{
            AV12GAMUserLockControls = true;
            AV22GXV1 = 1;
            // Collection items are 1-based, so the index runs from 1 up to and including Count.
            while ( AV22GXV1 <= AV13GAMWS_v20LoginOutSDT.gxTpr_User.gxTpr_Properties.Count )
            {
               AV15GAMWS_v20LoginOutUserPropSDT = (SdtGAMWS_v20LoginOutUserPropSDT)((SdtGAMWS_v20LoginOutUserPropSDT)AV13GAMWS_v20LoginOutSDT.gxTpr_User.gxTpr_Properties.Item(AV22GXV1));
					// Normalising the id makes the matches below ignore case and surrounding
					// spaces, so " Phone " is handled as "phone".
					AV15GAMWS_v20LoginOutUserPropSDT.gxTpr_Id = StringUtil.Lower( StringUtil.Trim( AV15GAMWS_v20LoginOutUserPropSDT.gxTpr_Id));
					if ( AV8CacheRepository.gxTpr_Enabletracing > 0 )
					{
						context.StatusMessage( "GAMTrace-Update User Property:" + StringUtil.Trim( AV15GAMWS_v20LoginOutUserPropSDT.gxTpr_Id) + ":" + StringUtil.Trim( AV15GAMWS_v20LoginOutUserPropSDT.gxTpr_Value));
					}
					// An id that matches none of the branches falls through and is ignored.
					if ( StringUtil.StrCmp(AV15GAMWS_v20LoginOutUserPropSDT.gxTpr_Id, "name") == 0 )
					{
						// The name is taken only when the repository identifies users by "name" or
						// "namema", and it is stored trimmed and lower-cased, so " JDoe " becomes
						// "jdoe"; under any other identification the name property is skipped.
						if ( ( StringUtil.StrCmp(AV8CacheRepository.gxTpr_Useridentification, "name") == 0 ) || ( StringUtil.StrCmp(AV8CacheRepository.gxTpr_Useridentification, "namema") == 0 ) )
						{
							AV17User.gxTpr_Name = StringUtil.Trim( StringUtil.Lower( AV15GAMWS_v20LoginOutUserPropSDT.gxTpr_Value));
						}
					}
					else if ( StringUtil.StrCmp(AV15GAMWS_v20LoginOutUserPropSDT.gxTpr_Id, "birthday") == 0 )
					{
						// The text value is turned into a date by localUtil.CToD with the format
						// argument shown.
						AV17User.gxTpr_Birthday = context.localUtil.CToD( AV15GAMWS_v20LoginOutUserPropSDT.gxTpr_Value, 6);
						if ( AV8CacheRepository.gxTpr_Enabletracing > 0 )
						{
                        context.StatusMessage( "GAMTrace-Update User Property birthday, value:" + StringUtil.Trim( AV15GAMWS_v20LoginOutUserPropSDT.gxTpr_Value));
						}
					}
					else if ( StringUtil.StrCmp(AV15GAMWS_v20LoginOutUserPropSDT.gxTpr_Id, "gender") == 0 )
					{
						AV20UserGender = AV15GAMWS_v20LoginOutUserPropSDT.gxTpr_Value;
						// A blank or whitespace-only gender is stored as "N"; any other value is
						// copied as given, without trimming.
						if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV20UserGender)) )
						{
							AV17User.gxTpr_Gender = AV20UserGender;
						}
						else
						{
							AV17User.gxTpr_Gender = "N";
						}
					}
					else if ( StringUtil.StrCmp(AV15GAMWS_v20LoginOutUserPropSDT.gxTpr_Id, "urlimage") == 0 )
					{
						// The text fields in these branches are stored trimmed, and an empty value
						// overwrites whatever the field held before.
						AV17User.gxTpr_Urlimage = StringUtil.Trim( AV15GAMWS_v20LoginOutUserPropSDT.gxTpr_Value);
					}
					else if ( StringUtil.StrCmp(AV15GAMWS_v20LoginOutUserPropSDT.gxTpr_Id, "urlprofile") == 0 )
					{
						AV17User.gxTpr_Urlprofile = StringUtil.Trim( AV15GAMWS_v20LoginOutUserPropSDT.gxTpr_Value);
					}
					else if ( StringUtil.StrCmp(AV15GAMWS_v20LoginOutUserPropSDT.gxTpr_Id, "phone") == 0 )
					{
						AV17User.gxTpr_Phone = StringUtil.Trim( AV15GAMWS_v20LoginOutUserPropSDT.gxTpr_Value);
					}
					else if ( StringUtil.StrCmp(AV15GAMWS_v20LoginOutUserPropSDT.gxTpr_Id, "address") == 0 )
					{
						AV17User.gxTpr_Address = StringUtil.Trim( AV15GAMWS_v20LoginOutUserPropSDT.gxTpr_Value);
					}
					else if ( StringUtil.StrCmp(AV15GAMWS_v20LoginOutUserPropSDT.gxTpr_Id, "address2") == 0 )
					{
						AV17User.gxTpr_Address2 = StringUtil.Trim( AV15GAMWS_v20LoginOutUserPropSDT.gxTpr_Value);
					}
					else if ( StringUtil.StrCmp(AV15GAMWS_v20LoginOutUserPropSDT.gxTpr_Id, "city") == 0 )
					{
						AV17User.gxTpr_City = StringUtil.Trim( AV15GAMWS_v20LoginOutUserPropSDT.gxTpr_Value);
					}
					else if ( StringUtil.StrCmp(AV15GAMWS_v20LoginOutUserPropSDT.gxTpr_Id, "state") == 0 )
					{
						AV17User.gxTpr_State = StringUtil.Trim( AV15GAMWS_v20LoginOutUserPropSDT.gxTpr_Value);
					}
					else if ( StringUtil.StrCmp(AV15GAMWS_v20LoginOutUserPropSDT.gxTpr_Id, "postcode") == 0 )
					{
						AV17User.gxTpr_Postcode = StringUtil.Trim( AV15GAMWS_v20LoginOutUserPropSDT.gxTpr_Value);
					}
					else if ( StringUtil.StrCmp(AV15GAMWS_v20LoginOutUserPropSDT.gxTpr_Id, "country") != 0 )
					{
						if ( StringUtil.StrCmp(AV15GAMWS_v20LoginOutUserPropSDT.gxTpr_Id, "language") == 0 )
						{
							// Cleared first so that the out value of gamconvertexternallanguage is
							// the only thing stored as the language.
							GXt_char1 = "" ;
							new gamconvertexternallanguage(context ).execute( AV15GAMWS_v20LoginOutUserPropSDT.gxTpr_Value, out  GXt_char1) ;
							AV17User.gxTpr_Language = GXt_char1;
						}
						else if ( StringUtil.StrCmp(AV15GAMWS_v20LoginOutUserPropSDT.gxTpr_Id, "timezone") == 0 )
						{
							AV17User.gxTpr_Timezone = StringUtil.Trim( AV15GAMWS_v20LoginOutUserPropSDT.gxTpr_Value);
						}
						else if ( StringUtil.StrCmp(AV15GAMWS_v20LoginOutUserPropSDT.gxTpr_Id, "dontreceiveinformation") == 0 )
						{
							// The Userupdate flag is set whenever the property is present,
							// whatever its value, so the output records which flags the result
							// supplied; the user field then receives the parsed value.
							AV11GAMExternalAuthenticationOutputSDT.gxTpr_Userupdatedontreceiveinformation = true;
							// Only "true" or "1", after trimming and lower-casing, count as true;
							// "Yes", "0" or an empty value all give false.
							if ( ( StringUtil.StrCmp(StringUtil.Trim( StringUtil.Lower( AV15GAMWS_v20LoginOutUserPropSDT.gxTpr_Value)), "true") == 0 ) || ( StringUtil.StrCmp(StringUtil.Trim( StringUtil.Lower( AV15GAMWS_v20LoginOutUserPropSDT.gxTpr_Value)), "1") == 0 ) )
							{
								AV17User.gxTpr_Dontreceiveinformation = true;
							}
							else
							{
								AV17User.gxTpr_Dontreceiveinformation = false;
							}
						}
						else if ( StringUtil.StrCmp(AV15GAMWS_v20LoginOutUserPropSDT.gxTpr_Id, "isblocked") == 0 )
						{
							// Presence of isblocked marks the block state as supplied, whatever
							// its value.
							AV11GAMExternalAuthenticationOutputSDT.gxTpr_Userupdateisblocked = true;
							AV12GAMUserLockControls = false;
							// Blocking stamps Lastblockeddate with the current time and adds error
							// code 10, whose message comes from gxdomaingamerrormessages.
							// Unblocking resets the date to DateTime.MinValue. The error is only
							// added to the list, not thrown, so the remaining properties are still
							// processed.
							if ( ( StringUtil.StrCmp(StringUtil.Trim( StringUtil.Lower( AV15GAMWS_v20LoginOutUserPropSDT.gxTpr_Value)), "true") == 0 ) || ( StringUtil.StrCmp(StringUtil.Trim( StringUtil.Lower( AV15GAMWS_v20LoginOutUserPropSDT.gxTpr_Value)), "1") == 0 ) )
							{
								AV17User.gxTpr_Isblocked = true;
								AV17User.gxTpr_Lastblockeddate = DateTimeUtil.Now( context);
								AV9Error = new SdtErrorSDT(context);
								AV9Error.gxTpr_Code = 10;
								AV9Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV9Error.gxTpr_Code);
								AV10Errors.Add(AV9Error, 0);
							}
							else
							{
								AV17User.gxTpr_Isblocked = false;
								AV17User.gxTpr_Lastblockeddate = (DateTime)(DateTime.MinValue);
							}
						}
						else if ( StringUtil.StrCmp(AV15GAMWS_v20LoginOutUserPropSDT.gxTpr_Id, "cannotchangepassword") == 0 )
						{
							AV11GAMExternalAuthenticationOutputSDT.gxTpr_Userupdatecannotchangepassword = true;
							if ( ( StringUtil.StrCmp(StringUtil.Trim( StringUtil.Lower( AV15GAMWS_v20LoginOutUserPropSDT.gxTpr_Value)), "true") == 0 ) || ( StringUtil.StrCmp(StringUtil.Trim( StringUtil.Lower( AV15GAMWS_v20LoginOutUserPropSDT.gxTpr_Value)), "1") == 0 ) )
							{
								AV17User.gxTpr_Cannotchangepassword = true;
							}
							else
							{
								AV17User.gxTpr_Cannotchangepassword = false;
							}
						}
						else if ( StringUtil.StrCmp(AV15GAMWS_v20LoginOutUserPropSDT.gxTpr_Id, "mustchangepassword") == 0 )
						{
							AV11GAMExternalAuthenticationOutputSDT.gxTpr_Userupdatemustchangepassword = true;
							if ( ( StringUtil.StrCmp(StringUtil.Trim( StringUtil.Lower( AV15GAMWS_v20LoginOutUserPropSDT.gxTpr_Value)), "true") == 0 ) || ( StringUtil.StrCmp(StringUtil.Trim( StringUtil.Lower( AV15GAMWS_v20LoginOutUserPropSDT.gxTpr_Value)), "1") == 0 ) )
							{
								// A true value also adds error code 23 to the list; a false value
								// adds no error.
								AV17User.gxTpr_Mustchangepassword = true;
								AV9Error = new SdtErrorSDT(context);
								AV9Error.gxTpr_Code = 23;
                        AV9Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV9Error.gxTpr_Code);
								AV10Errors.Add(AV9Error, 0);
							}
							else
							{
								AV17User.gxTpr_Mustchangepassword = false;
							}
						}
						else if ( StringUtil.StrCmp(AV15GAMWS_v20LoginOutUserPropSDT.gxTpr_Id, "passwordneverexpires") == 0 )
						{
							AV11GAMExternalAuthenticationOutputSDT.gxTpr_Userupdatepasswordneverexpires = true;
							if ( ( StringUtil.StrCmp(StringUtil.Trim( StringUtil.Lower( AV15GAMWS_v20LoginOutUserPropSDT.gxTpr_Value)), "true") == 0 ) || ( StringUtil.StrCmp(StringUtil.Trim( StringUtil.Lower( AV15GAMWS_v20LoginOutUserPropSDT.gxTpr_Value)), "1") == 0 ) )
							{
								AV17User.gxTpr_Passwordneverexpires = true;
							}
							else
							{
								AV17User.gxTpr_Passwordneverexpires = false;
							}
						}
						else if ( StringUtil.StrCmp(AV15GAMWS_v20LoginOutUserPropSDT.gxTpr_Id, "securitypolicyid") == 0 )
						{
							// A blank value leaves the user's security policy unchanged.
							if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV15GAMWS_v20LoginOutUserPropSDT.gxTpr_Value)) )
							{
                        // Val parses the text with "." as the decimal separator and the cast
                        // truncates, so "12.9" becomes 12.
                        AV16SecurityPolicyId = (int)(NumberUtil.Val( AV15GAMWS_v20LoginOutUserPropSDT.gxTpr_Value, ".")) ;
								// validsecuritypolicyid receives the repository id and the parsed
								// number by ref and may replace the number; whatever comes back is
								// what the user gets.
								new validsecuritypolicyid(context ).execute(  AV8CacheRepository.gxTpr_Id, ref  AV16SecurityPolicyId) ;
								AV17User.gxTpr_Securitypolicyid = AV16SecurityPolicyId;
							}
						}
					}
					AV22GXV1 = (int)(AV22GXV1+1);
				}
			}
			// Attributes are handled independently of the properties. They are appended, so
			// attributes already on the user are kept and a repeated id produces a repeated entry.
			if ( AV13GAMWS_v20LoginOutSDT.gxTpr_User.gxTpr_Attributes.Count > 0 )
			{
            AV23GXV2 = 1;
            while ( AV23GXV2 <= AV13GAMWS_v20LoginOutSDT.gxTpr_User.gxTpr_Attributes.Count )
            {
               AV14GAMWS_v20LoginOutUserAttSDT = (SdtGAMWS_v20LoginOutUserAttSDT)((SdtGAMWS_v20LoginOutUserAttSDT)AV13GAMWS_v20LoginOutSDT.gxTpr_User.gxTpr_Attributes.Item(AV23GXV2));
					// A new SDT is built for each attribute so every list entry is its own object;
					// the id is trimmed but the value is copied as received.
					AV18UserAttributeSDT = new SdtUserAttributeSDT(context);
					AV18UserAttributeSDT.gxTpr_Id = StringUtil.Trim( AV14GAMWS_v20LoginOutUserAttSDT.gxTpr_Id);
					AV18UserAttributeSDT.gxTpr_Value = AV14GAMWS_v20LoginOutUserAttSDT.gxTpr_Value;
					AV18UserAttributeSDT.gxTpr_Ismultivalue = AV14GAMWS_v20LoginOutUserAttSDT.gxTpr_Ismultivalue;
					// Multivalues are copied only when Ismultivalue is true; if the flag is false
					// they are left out even when present.
					if ( AV14GAMWS_v20LoginOutUserAttSDT.gxTpr_Ismultivalue )
					{
                  AV24GXV3 = 1;
                  while ( AV24GXV3 <= AV14GAMWS_v20LoginOutUserAttSDT.gxTpr_Multivalues.Count )
                  {
                     AV21GAMWS_v20LoginOutUserAttMVSDT = (SdtGAMWS_v20LoginOutUserAttMVSDT)((SdtGAMWS_v20LoginOutUserAttMVSDT)AV14GAMWS_v20LoginOutUserAttSDT.gxTpr_Multivalues.Item(AV24GXV3));
							AV19UserAttributeSDT_Multivalue = new SdtUserAttributeSDT_MultiValue(context);
							AV19UserAttributeSDT_Multivalue.gxTpr_Id = StringUtil.Trim( AV21GAMWS_v20LoginOutUserAttMVSDT.gxTpr_Id);
							AV19UserAttributeSDT_Multivalue.gxTpr_Value = AV21GAMWS_v20LoginOutUserAttMVSDT.gxTpr_Value;
							AV18UserAttributeSDT.gxTpr_Multivalues.Add(AV19UserAttributeSDT_Multivalue, 0);
							AV24GXV3 = (int)(AV24GXV3+1);
						}
					}
					AV17User.gxTpr_Attributes.Add(AV18UserAttributeSDT, 0);
					AV23GXV2 = (int)(AV23GXV2+1);
				}
			}
			// Traces the final user, the output flags and the errors once both passes are done.
			if ( AV8CacheRepository.gxTpr_Enabletracing > 0 )
			{
				context.StatusMessage( "GAMTrace-&User:" + AV17User.ToJSonString(false, true));
				context.StatusMessage( "GAMTrace-&GAMExternalAuthenticationOutputSDT:" + AV11GAMExternalAuthenticationOutputSDT.ToJSonString(false, true));
				context.StatusMessage( "GAMTrace-&Errors..:" + AV10Errors.ToJSonString(false));
				context.StatusMessage( "GAMTrace-==++-GAMConvertWSAttDynAndProp_ToUserSDT ====== END !!!");
			}
			// The work ends by calling cleanup here, so callers of execute do not call it
			// themselves.
			cleanup();
		}

		/// <summary>
		/// Connections are closed only by an instance that created its own context; ExitApp runs in
		/// every case.
		/// </summary>
		public override void cleanup( )
		{
			CloseOpenCursors();
			if ( IsMain )
			{
				context.CloseConnections();
			}
			ExitApp();
		}

		/// <summary>
		/// Nothing to close, because this procedure opens no cursors.
		/// </summary>
		protected void CloseOpenCursors()
		{
		}

		/// <summary>
		/// Resets the working fields before a run; the gender default "N" is set here as well.
		/// </summary>
		public override void initialize( )
		{
			AV10Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security");
			AV15GAMWS_v20LoginOutUserPropSDT = new SdtGAMWS_v20LoginOutUserPropSDT(context);
			// Default gender before any property is read.
			AV20UserGender = "N";
			GXt_char1 = "";
			AV9Error = new SdtErrorSDT(context);
			A546UserBlkLastDate = (DateTime)(DateTime.MinValue);
			AV14GAMWS_v20LoginOutUserAttSDT = new SdtGAMWS_v20LoginOutUserAttSDT(context);
			AV18UserAttributeSDT = new SdtUserAttributeSDT(context);
			AV21GAMWS_v20LoginOutUserAttMVSDT = new SdtGAMWS_v20LoginOutUserAttMVSDT(context);
			AV19UserAttributeSDT_Multivalue = new SdtUserAttributeSDT_MultiValue(context);
		}

		/// <summary>
		/// Index for the properties loop; AV23GXV2 and AV24GXV3 play the same role for the
		/// attributes and their multivalues.
		/// </summary>
		private int AV22GXV1 ;
		/// <summary>
		/// Parsed security policy number, passed by ref to validsecuritypolicyid.
		/// </summary>
		private int AV16SecurityPolicyId ;
		private int AV23GXV2 ;
		private int AV24GXV3 ;
		private string AV20UserGender ;
		private string GXt_char1 ;
		private DateTime A546UserBlkLastDate ;
		private bool AV12GAMUserLockControls ;
		private SdtUserSDT aP2_User ;
		private SdtGAMExternalAuthenticationOutputSDT aP3_GAMExternalAuthenticationOutputSDT ;
		private GXBaseCollection<SdtErrorSDT> aP4_Errors ;
		/// <summary>
		/// Errors gathered during the run and handed back to the caller as aP4_Errors.
		/// </summary>
		private GXBaseCollection<SdtErrorSDT> AV10Errors ;
		private SdtCacheRepository AV8CacheRepository ;
		private SdtErrorSDT AV9Error ;
		private SdtGAMExternalAuthenticationOutputSDT AV11GAMExternalAuthenticationOutputSDT ;
		private SdtGAMWS_v20LoginOutSDT AV13GAMWS_v20LoginOutSDT ;
		private SdtGAMWS_v20LoginOutUserPropSDT AV15GAMWS_v20LoginOutUserPropSDT ;
		private SdtGAMWS_v20LoginOutUserAttSDT AV14GAMWS_v20LoginOutUserAttSDT ;
		private SdtGAMWS_v20LoginOutUserAttMVSDT AV21GAMWS_v20LoginOutUserAttMVSDT ;
		private SdtUserSDT AV17User ;
		private SdtUserAttributeSDT AV18UserAttributeSDT ;
		private SdtUserAttributeSDT_MultiValue AV19UserAttributeSDT_Multivalue ;
	}

}
