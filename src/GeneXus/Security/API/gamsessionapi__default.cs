using System;
using System.Text;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Utils;

namespace GeneXus.Security.API
{
	/// <summary>
	/// Data store helper for gamsessionapi: cursor i is P000A(i+2), in the order the procedure uses
	/// them. The buffers each SELECT fills are listed in gamsessionapi.initialize() in the same
	/// column order as the SELECT lists below.
	/// </summary>
	public class gamsessionapi__default : DataStoreHelperBase, IDataStoreHelper
	{
		public override Object[] getDynamicStatement( int cursor ,
		                                              IGxContext context ,
		                                              Object[] dynConstraints )
		{
			switch ( cursor )
			{
					case 14 :
						return conditional_P000A16(context, (string)dynConstraints[0] , (string)dynConstraints[1] , (bool)dynConstraints[2] , (string)dynConstraints[3] , (string)dynConstraints[4] , (string)dynConstraints[5] , (string)dynConstraints[6] , (string)dynConstraints[7] , (string)dynConstraints[8] , (bool)dynConstraints[9] , (bool)dynConstraints[10] , (string)dynConstraints[11] , (string)dynConstraints[12] , (bool)dynConstraints[13] , (bool)dynConstraints[14] );
			}
			return base.getDynamicStatement(cursor, context, dynConstraints);
		}

		/// <summary>
		/// The users to block: active, not blocked, not deleted and not device users with the given
		/// authentication type, outside the anonymous user, matched by name or e-mail as the
		/// repository's user identification says. One flag per parameter; 1 leaves it unbound.
		/// </summary>
		protected Object[] conditional_P000A16( IGxContext context ,
		                                        string AV175Userlogin_3_cacherepository_gxTpr_Namespace ,
		                                        string AV175Userlogin_3_cacherepository_gxTpr_Useridentification ,
		                                        bool AV178Udparg6 ,
		                                        string A437UserNameSpace ,
		                                        string A40UserName ,
		                                        string AV177Userlogin_5_username ,
		                                        string A41UserEMail ,
		                                        string A358UserAutTypeName ,
		                                        string AV176Userlogin_4_auttypename ,
		                                        bool A1040UserIsDevice ,
		                                        bool A39UserIsDlt ,
		                                        string A286UserGUID ,
		                                        string AV175Userlogin_3_cacherepository_gxTpr_Anonymoususerguid ,
		                                        bool A53UserIsAct ,
		                                        bool A59UserIsBlk )
		{
			StringBuilder sWhereString = new StringBuilder();
			string scmdbuf;
			short[] GXv_int1 = new short[7];
			Object[] GXv_Object2 = new Object[2];
			scmdbuf = "SELECT [UserIsBlk], [UserIsAct], [UserGUID], [UserIsDlt], [UserIsDevice], [UserEMail], [UserName], [UserAutTypeName], [UserNameSpace], [UserBlkLastDate] FROM gam.[User] WITH (UPDLOCK)";
			AddWhere(sWhereString, "([UserAutTypeName] = LOWER(@AV176Userlogin_4_auttypename))");
			AddWhere(sWhereString, "(Not [UserIsDevice] = 1)");
			AddWhere(sWhereString, "(Not [UserIsDlt] = 1)");
			AddWhere(sWhereString, "(Not ([UserName] = ''))");
			AddWhere(sWhereString, "([UserGUID] <> @AV175User_1Anonymoususerguid)");
			AddWhere(sWhereString, "([UserIsAct] = 1)");
			AddWhere(sWhereString, "(Not [UserIsBlk] = 1)");
			if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV175Userlogin_3_cacherepository_gxTpr_Namespace)) )
			{
				AddWhere(sWhereString, "([UserNameSpace] = @AV175User_2Namespace)");
			}
			else
			{
				GXv_int1[2] = 1;
			}
			if ( StringUtil.StrCmp(AV175Userlogin_3_cacherepository_gxTpr_Useridentification, "name") == 0 )
			{
				AddWhere(sWhereString, "([UserName] = @AV177Userlogin_5_username)");
			}
			else
			{
				GXv_int1[3] = 1;
			}
			if ( StringUtil.StrCmp(AV175Userlogin_3_cacherepository_gxTpr_Useridentification, "email") == 0 )
			{
				AddWhere(sWhereString, "([UserEMail] = @AV177Userlogin_5_username)");
			}
			else
			{
				GXv_int1[4] = 1;
			}
			if ( ( StringUtil.StrCmp(AV175Userlogin_3_cacherepository_gxTpr_Useridentification, "namema") == 0 ) && ! AV178Udparg6 )
			{
				AddWhere(sWhereString, "([UserName] = @AV177Userlogin_5_username)");
			}
			else
			{
				GXv_int1[5] = 1;
			}
			if ( ( StringUtil.StrCmp(AV175Userlogin_3_cacherepository_gxTpr_Useridentification, "namema") == 0 ) && ( AV178Udparg6 ) )
			{
				AddWhere(sWhereString, "([UserEMail] = @AV177Userlogin_5_username)");
			}
			else
			{
				GXv_int1[6] = 1;
			}
			scmdbuf = scmdbuf + sWhereString;
			scmdbuf = scmdbuf + " ORDER BY [UserNameSpace], [UserAutTypeName], [UserName], [UserIsDlt]";
			GXv_Object2[0] = scmdbuf;
			GXv_Object2[1] = GXv_int1;
			return GXv_Object2;
		}

		public ICursor[] getCursors( )
		{
			cursorDefinitions();
			return new Cursor[] {
			  new UpdateCursor(def[0])
			 ,new UpdateCursor(def[1])
			 ,new ForEachCursor(def[2])
			 ,new UpdateCursor(def[3])
			 ,new ForEachCursor(def[4])
			 ,new UpdateCursor(def[5])
			 ,new ForEachCursor(def[6])
			 ,new UpdateCursor(def[7])
			 ,new ForEachCursor(def[8])
			 ,new UpdateCursor(def[9])
			 ,new UpdateCursor(def[10])
			 ,new UpdateCursor(def[11])
			 ,new UpdateCursor(def[12])
			 ,new ForEachCursor(def[13])
			 ,new ForEachCursor(def[14])
			 ,new UpdateCursor(def[15])
			 ,new ForEachCursor(def[16])
			 ,new ForEachCursor(def[17])
			 ,new UpdateCursor(def[18])
			 ,new UpdateCursor(def[19])
			 ,new UpdateCursor(def[20])
			 ,new ForEachCursor(def[21])
			 ,new UpdateCursor(def[22])
			 ,new ForEachCursor(def[23])
			 ,new UpdateCursor(def[24])
			 ,new ForEachCursor(def[25])
			};
		}

		private static CursorDef[] def;
		private void cursorDefinitions( )
		{
			if ( def == null )
			{
				Object[] prmP000A2;
				prmP000A2 = new Object[] {
				new ParDef("@SesLastAcc",GXType.DateTime,10,5) ,
				new ParDef("@SesEndDate",GXType.DateTime,10,5) ,
				new ParDef("@AV158Sessions_1_repositoryid",GXType.Int32,9,0) ,
				new ParDef("@AV159Sessions_2_token",GXType.NChar,120,0)
				};
				Object[] prmP000A3;
				prmP000A3 = new Object[] {
				new ParDef("@SesOauthTokenExpires",GXType.Int32,6,0){Nullable=true} ,
				new ParDef("@SesOauthTokenMaxRenew",GXType.Int16,4,0){Nullable=true} ,
				new ParDef("@AV39Session__Refreshtoken",GXType.Char,40,0) ,
				new ParDef("@SesOauthScope",GXType.NVarChar,2048,250){Nullable=true} ,
				new ParDef("@SesAppTokenExp",GXType.DateTime,10,5){Nullable=true} ,
				new ParDef("@AV39Session__Lastaccess",GXType.DateTime,10,5) ,
				new ParDef("@AV158Sessions_1_repositoryid",GXType.Int32,9,0) ,
				new ParDef("@AV159Sessions_2_token",GXType.NChar,120,0)
				};
				Object[] prmP000A4;
				prmP000A4 = new Object[] {
				new ParDef("@AV35RepositoryId",GXType.Int32,9,0) ,
				new ParDef("@AV43SessionPar__Applicationid",GXType.Int64,12,0) ,
				new ParDef("@AV75SesRefreshToken",GXType.Char,40,0)
				};
				Object[] prmP000A5;
				prmP000A5 = new Object[] {
				new ParDef("@RepId",GXType.Int32,9,0) ,
				new ParDef("@SesToken",GXType.NChar,120,0) ,
				new ParDef("@SesDate",GXType.DateTime,10,5) ,
				new ParDef("@SesSts",GXType.NChar,1,0) ,
				new ParDef("@SesType",GXType.Int16,2,0) ,
				new ParDef("@SesURL",GXType.NVarChar,2048,250) ,
				new ParDef("@SesIPAdd",GXType.NChar,60,0) ,
				new ParDef("@OpeSysId",GXType.Int16,4,0){Nullable=true} ,
				new ParDef("@SesLastAcc",GXType.DateTime,10,5) ,
				new ParDef("@SesTimeOut",GXType.Int16,4,0) ,
				new ParDef("@SesLogAtt",GXType.Int32,5,0) ,
				new ParDef("@SesLogDate",GXType.DateTime,10,5) ,
				new ParDef("@SesSharedData",GXType.NVarChar,65536,0) ,
				new ParDef("@SesEndDate",GXType.DateTime,10,5) ,
				new ParDef("@SesReload",GXType.Boolean,4,0) ,
				new ParDef("@BrwId",GXType.Int16,4,0){Nullable=true} ,
				new ParDef("@SesLastURL",GXType.NVarChar,2048,250) ,
				new ParDef("@SesLogin",GXType.NVarChar,250,60) ,
				new ParDef("@SesExtToken",GXType.NChar,120,0) ,
				new ParDef("@UserGUID",GXType.NChar,40,0){Nullable=true} ,
				new ParDef("@SesAppTokenExp",GXType.DateTime,10,5){Nullable=true} ,
				new ParDef("@SesRefreshToken",GXType.NChar,40,0){Nullable=true} ,
				new ParDef("@SesAppId",GXType.Int64,12,0){Nullable=true} ,
				new ParDef("@SesDeviceId",GXType.NChar,40,0){Nullable=true} ,
				new ParDef("@SesExtToken2",GXType.NVarChar,1024,250){Nullable=true} ,
				new ParDef("@SesAutTypeName",GXType.NChar,60,0){Nullable=true} ,
				new ParDef("@SesOauthTokenMaxRenew",GXType.Int16,4,0){Nullable=true} ,
				new ParDef("@SesOauthTokenExpires",GXType.Int32,6,0){Nullable=true} ,
				new ParDef("@SesOauthScope",GXType.NVarChar,2048,250){Nullable=true} ,
				new ParDef("@SesExtToken3",GXType.NVarChar,8192,2048){Nullable=true} ,
				new ParDef("@SesExtTokenExpires",GXType.DateTime,10,5){Nullable=true} ,
				new ParDef("@SesExtTokenRefresh",GXType.NVarChar,2000,900){Nullable=true} ,
				new ParDef("@SesJson",GXType.NVarChar,32768,0){Nullable=true} ,
				new ParDef("@SesIdToken",GXType.NVarChar,4000,0){Nullable=true} ,
				new ParDef("@SesOTP",GXType.NVarChar,250,0){Nullable=true} ,
				new ParDef("@SesOTPExpire",GXType.DateTime,10,5){Nullable=true} ,
				new ParDef("@SesEndedByOtherLogin",GXType.Boolean,4,0){Nullable=true}
				};
				Object[] prmP000A6;
				prmP000A6 = new Object[] {
				new ParDef("@RepId",GXType.Int32,9,0) ,
				new ParDef("@SesToken",GXType.NChar,120,0)
				};
				Object[] prmP000A7;
				prmP000A7 = new Object[] {
				new ParDef("@RepId",GXType.Int32,9,0) ,
				new ParDef("@SesToken",GXType.NChar,120,0) ,
				new ParDef("@SesAttUserLog",GXType.NVarChar,250,60) ,
				new ParDef("@SesAttQtyLog",GXType.Int16,4,0)
				};
				Object[] prmP000A8;
				prmP000A8 = new Object[] {
				new ParDef("@RepId",GXType.Int32,9,0) ,
				new ParDef("@SesToken",GXType.NChar,120,0)
				};
				Object[] prmP000A9;
				prmP000A9 = new Object[] {
				new ParDef("@RepId",GXType.Int32,9,0) ,
				new ParDef("@SesToken",GXType.NChar,120,0) ,
				new ParDef("@SesLogGuid",GXType.NChar,40,0) ,
				new ParDef("@SesLogDateTime",GXType.DateTime,10,5) ,
				new ParDef("@SesLogType",GXType.NChar,20,0) ,
				new ParDef("@SesLogDetail",GXType.NVarChar,32768,0){Nullable=true}
				};
				Object[] prmP000A10;
				prmP000A10 = new Object[] {
				new ParDef("@AV158Sessions_1_repositoryid",GXType.Int32,9,0) ,
				new ParDef("@AV159Sessions_2_token",GXType.NChar,120,0)
				};
				Object[] prmP000A11;
				prmP000A11 = new Object[] {
				new ParDef("@RepId",GXType.Int32,9,0) ,
				new ParDef("@SesToken",GXType.NChar,120,0)
				};
				Object[] prmP000A12;
				prmP000A12 = new Object[] {
				new ParDef("@RepId",GXType.Int32,9,0) ,
				new ParDef("@SesToken",GXType.NChar,120,0)
				};
				Object[] prmP000A13;
				prmP000A13 = new Object[] {
				new ParDef("@RepId",GXType.Int32,9,0) ,
				new ParDef("@SesToken",GXType.NChar,120,0)
				};
				Object[] prmP000A14;
				prmP000A14 = new Object[] {
				new ParDef("@SesEndDate",GXType.DateTime,10,5) ,
				new ParDef("@SesLastAcc",GXType.DateTime,10,5) ,
				new ParDef("@AV158Sessions_1_repositoryid",GXType.Int32,9,0) ,
				new ParDef("@AV159Sessions_2_token",GXType.NChar,120,0)
				};
				Object[] prmP000A15;
				prmP000A15 = new Object[] {
				new ParDef("@AV49Token",GXType.NChar,120,0)
				};
				Object[] prmP000A16;
				prmP000A16 = new Object[] {
				new ParDef("@AV176Userlogin_4_auttypename",GXType.NChar,60,0) ,
				new ParDef("@AV175User_1Anonymoususerguid",GXType.Char,40,0) ,
				new ParDef("@AV175User_2Namespace",GXType.Char,60,0) ,
				new ParDef("@AV177Userlogin_5_username",GXType.NVarChar,100,60) ,
				new ParDef("@AV177Userlogin_5_username",GXType.NVarChar,100,60) ,
				new ParDef("@AV177Userlogin_5_username",GXType.NVarChar,100,60) ,
				new ParDef("@AV177Userlogin_5_username",GXType.NVarChar,100,60)
				};
				Object[] prmP000A17;
				prmP000A17 = new Object[] {
				new ParDef("@UserIsBlk",GXType.Boolean,4,0) ,
				new ParDef("@UserBlkLastDate",GXType.DateTime,10,5){Nullable=true} ,
				new ParDef("@UserGUID",GXType.NChar,40,0){Nullable=true}
				};
				Object[] prmP000A18;
				prmP000A18 = new Object[] {
				new ParDef("@AV13CacheRepository__Id",GXType.Int32,9,0) ,
				new ParDef("@AV39Session__Token",GXType.NChar,120,0) ,
				new ParDef("@AV39Session__User__Guid",GXType.NChar,40,0)
				};
				Object[] prmP000A19;
				prmP000A19 = new Object[] {
				new ParDef("@AV13CacheRepository__Id",GXType.Int32,9,0) ,
				new ParDef("@AV39Session__Token",GXType.NChar,120,0) ,
				new ParDef("@AV39Session__User__Guid",GXType.NChar,40,0)
				};
				Object[] prmP000A20;
				prmP000A20 = new Object[] {
				new ParDef("@SesEndDate",GXType.DateTime,10,5) ,
				new ParDef("@AV35RepositoryId",GXType.Int32,9,0) ,
				new ParDef("@AV43SessionPar__User__Guid",GXType.NChar,40,0) ,
				new ParDef("@AV43SessionPar__Applicationid",GXType.Int64,12,0)
				};
				Object[] prmP000A21;
				prmP000A21 = new Object[] {
				new ParDef("@SesEndDate",GXType.DateTime,10,5) ,
				new ParDef("@AV158Sessions_1_repositoryid",GXType.Int32,9,0) ,
				new ParDef("@AV159Sessions_2_token",GXType.NChar,120,0)
				};
				Object[] prmP000A22;
				prmP000A22 = new Object[] {
				new ParDef("@AV158Sessions_1_repositoryid",GXType.Int32,9,0) ,
				new ParDef("@AV159Sessions_2_token",GXType.NChar,120,0)
				};
				Object[] prmP000A23;
				prmP000A23 = new Object[] {
				new ParDef("@AV35RepositoryId",GXType.Int32,9,0) ,
				new ParDef("@AV39Session__User__Guid",GXType.NChar,40,0) ,
				new ParDef("@AV39Session__Initialipaddress",GXType.NChar,60,0)
				};
				Object[] prmP000A24;
				prmP000A24 = new Object[] {
				new ParDef("@SesEndDate",GXType.DateTime,10,5) ,
				new ParDef("@SesSts",GXType.NChar,1,0) ,
				new ParDef("@SesEndedByOtherLogin",GXType.Boolean,4,0){Nullable=true} ,
				new ParDef("@RepId",GXType.Int32,9,0) ,
				new ParDef("@SesToken",GXType.NChar,120,0)
				};
				Object[] prmP000A25;
				prmP000A25 = new Object[] {
				new ParDef("@AV35RepositoryId",GXType.Int32,9,0) ,
				new ParDef("@AV39Session__User__Guid",GXType.NChar,40,0) ,
				new ParDef("@AV39Session__Token",GXType.NChar,120,0)
				};
				Object[] prmP000A26;
				prmP000A26 = new Object[] {
				new ParDef("@SesEndDate",GXType.DateTime,10,5) ,
				new ParDef("@SesSts",GXType.NChar,1,0) ,
				new ParDef("@SesEndedByOtherLogin",GXType.Boolean,4,0){Nullable=true} ,
				new ParDef("@RepId",GXType.Int32,9,0) ,
				new ParDef("@SesToken",GXType.NChar,120,0)
				};
				Object[] prmP000A27;
				prmP000A27 = new Object[] {
				new ParDef("@AV35RepositoryId",GXType.Int32,9,0) ,
				new ParDef("@AV39Session__Token",GXType.NChar,120,0)
				};
				def= new CursorDef[] {
					new CursorDef("P000A2", "UPDATE gam.[Session] SET [SesSts]='R', [SesLastAcc]=@SesLastAcc, [SesEndDate]=@SesEndDate  WHERE [RepId] = @AV158Sessions_1_repositoryid and [SesToken] = @AV159Sessions_2_token", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK,prmP000A2)
					,new CursorDef("P000A3", "UPDATE gam.[Session] SET [SesOauthTokenExpires]=@SesOauthTokenExpires, [SesOauthTokenMaxRenew]=@SesOauthTokenMaxRenew, [SesRefreshToken]=@AV39Session__Refreshtoken, [SesOauthScope]=@SesOauthScope, [SesAppTokenExp]=@SesAppTokenExp, [SesLastAcc]=@AV39Session__Lastaccess  WHERE [RepId] = @AV158Sessions_1_repositoryid and [SesToken] = @AV159Sessions_2_token", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK,prmP000A3)
					,new CursorDef("P000A4", "SELECT [SesRefreshToken], [SesAppTokenExp], [SesLastURL], [SesReload], [SesEndDate], [SesLastAcc], [SesSts], [SesToken], [SesEndedByOtherLogin], [SesOTPExpire], [SesOTP], [SesIdToken], [SesJson], [SesExtTokenRefresh], [SesExtTokenExpires], [SesExtToken3], [SesOauthScope], [SesOauthTokenExpires], [SesOauthTokenMaxRenew], [SesAutTypeName], [SesExtToken2], [SesDeviceId], [SesAppId], [UserGUID], [SesExtToken], [SesLogin], [BrwId], [SesSharedData], [SesLogDate], [SesLogAtt], [SesTimeOut], [OpeSysId], [SesIPAdd], [SesURL], [SesType], [SesDate], [RepId] FROM gam.[Session] WITH (NOLOCK) WHERE ([RepId] = @AV35RepositoryId) AND ([SesAppId] = @AV43SessionPar__Applicationid) AND ([SesRefreshToken] = @AV75SesRefreshToken) ORDER BY [RepId], [SesToken] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP000A4,1, GxCacheFrequency.OFF ,false,false )
					,new CursorDef("P000A5", "INSERT INTO gam.[Session]([RepId], [SesToken], [SesDate], [SesSts], [SesType], [SesURL], [SesIPAdd], [OpeSysId], [SesLastAcc], [SesTimeOut], [SesLogAtt], [SesLogDate], [SesSharedData], [SesEndDate], [SesReload], [BrwId], [SesLastURL], [SesLogin], [SesExtToken], [UserGUID], [SesAppTokenExp], [SesRefreshToken], [SesAppId], [SesDeviceId], [SesExtToken2], [SesAutTypeName], [SesOauthTokenMaxRenew], [SesOauthTokenExpires], [SesOauthScope], [SesExtToken3], [SesExtTokenExpires], [SesExtTokenRefresh], [SesJson], [SesIdToken], [SesOTP], [SesOTPExpire], [SesEndedByOtherLogin]) VALUES(@RepId, @SesToken, @SesDate, @SesSts, @SesType, @SesURL, @SesIPAdd, @OpeSysId, @SesLastAcc, @SesTimeOut, @SesLogAtt, @SesLogDate, @SesSharedData, @SesEndDate, @SesReload, @BrwId, @SesLastURL, @SesLogin, @SesExtToken, @UserGUID, @SesAppTokenExp, @SesRefreshToken, @SesAppId, @SesDeviceId, @SesExtToken2, @SesAutTypeName, @SesOauthTokenMaxRenew, @SesOauthTokenExpires, @SesOauthScope, @SesExtToken3, @SesExtTokenExpires, @SesExtTokenRefresh, @SesJson, @SesIdToken, @SesOTP, @SesOTPExpire, @SesEndedByOtherLogin)", GxErrorMask.GX_NOMASK,prmP000A5)
					,new CursorDef("P000A6", "SELECT [RepId], [SesToken], [SesAttQtyLog], [SesAttUserLog] FROM gam.[SessionLogAtt] WITH (NOLOCK) WHERE [RepId] = @RepId and [SesToken] = @SesToken ORDER BY [RepId], [SesToken] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP000A6,1, GxCacheFrequency.OFF ,false,false )
					,new CursorDef("P000A7", "INSERT INTO gam.[SessionLogAtt]([RepId], [SesToken], [SesAttUserLog], [SesAttQtyLog]) VALUES(@RepId, @SesToken, @SesAttUserLog, @SesAttQtyLog)", GxErrorMask.GX_NOMASK,prmP000A7)
					,new CursorDef("P000A8", "SELECT [RepId], [SesToken], [SesLogDetail], [SesLogType], [SesLogDateTime], [SesLogGuid] FROM gam.[SessionLog] WITH (NOLOCK) WHERE [RepId] = @RepId and [SesToken] = @SesToken ORDER BY [RepId], [SesToken] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP000A8,1, GxCacheFrequency.OFF ,false,false )
					,new CursorDef("P000A9", "INSERT INTO gam.[SessionLog]([RepId], [SesToken], [SesLogGuid], [SesLogDateTime], [SesLogType], [SesLogDetail]) VALUES(@RepId, @SesToken, @SesLogGuid, @SesLogDateTime, @SesLogType, @SesLogDetail)", GxErrorMask.GX_NOMASK,prmP000A9)
					,new CursorDef("P000A10", "SELECT TOP 1 [SesToken], [RepId] FROM gam.[Session] WITH (UPDLOCK) WHERE [RepId] = @AV158Sessions_1_repositoryid and [SesToken] = @AV159Sessions_2_token ORDER BY [RepId], [SesToken] ",true, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP000A10,1, GxCacheFrequency.OFF ,false,true )
					,new CursorDef("P000A11", "DELETE FROM gam.[SessionLogAtt]  WHERE [RepId] = @RepId and [SesToken] = @SesToken", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK,prmP000A11)
					,new CursorDef("P000A12", "DELETE FROM gam.[SessionLog]  WHERE [RepId] = @RepId and [SesToken] = @SesToken", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK,prmP000A12)
					,new CursorDef("P000A13", "DELETE FROM gam.[Session]  WHERE [RepId] = @RepId and [SesToken] = @SesToken", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK,prmP000A13)
					,new CursorDef("P000A14", "UPDATE gam.[Session] SET [SesSts]='R', [SesEndDate]=@SesEndDate, [SesLastAcc]=@SesLastAcc  WHERE [RepId] = @AV158Sessions_1_repositoryid and [SesToken] = @AV159Sessions_2_token", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK,prmP000A14)
					,new CursorDef("P000A15", "SELECT TOP 1 T1.[SesToken], COALESCE( T2.[UserIsDevice], 0) AS UserIsDevice, T1.[SesSts], T1.[RepId], T1.[SesExtToken], T1.[UserGUID] FROM gam.[Session] T1 WITH (NOLOCK) LEFT JOIN gam.[User] T2 WITH (NOLOCK) ON T2.[UserGUID] = T1.[UserGUID] WHERE T1.[SesToken] = @AV49Token ORDER BY T1.[SesToken] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP000A15,1, GxCacheFrequency.OFF ,false,true )
					,new CursorDef("P000A16", "scmdbuf",true, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP000A16,1, GxCacheFrequency.OFF ,true,false )
					,new CursorDef("P000A17", "UPDATE gam.[User] SET [UserIsBlk]=@UserIsBlk, [UserBlkLastDate]=@UserBlkLastDate  WHERE [UserGUID] = @UserGUID", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK,prmP000A17)
					,new CursorDef("P000A18", "SELECT TOP 1 [SesType], [SesSts], [UserGUID], [SesExtToken], [RepId], [SesToken] FROM gam.[Session] WITH (NOLOCK) WHERE ([RepId] = @AV13CacheRepository__Id and [SesToken] = @AV39Session__Token) AND ([UserGUID] = @AV39Session__User__Guid) ORDER BY [RepId], [SesToken] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP000A18,1, GxCacheFrequency.OFF ,false,true )
					,new CursorDef("P000A19", "SELECT TOP 1 [SesType], [SesSts], [UserGUID], [SesExtToken], [RepId], [SesToken] FROM gam.[Session] WITH (NOLOCK) WHERE ([RepId] = @AV13CacheRepository__Id and [SesToken] = @AV39Session__Token) AND ([UserGUID] = @AV39Session__User__Guid) ORDER BY [RepId], [SesToken] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP000A19,1, GxCacheFrequency.OFF ,false,true )
					,new CursorDef("P000A20", "UPDATE gam.[Session] SET [SesEndedByOtherLogin]=CONVERT(BIT, 1), [SesSts]='R', [SesEndDate]=@SesEndDate  WHERE ([RepId] = @AV35RepositoryId and [UserGUID] = @AV43SessionPar__User__Guid and [SesAppId] = @AV43SessionPar__Applicationid) AND ([SesSts] <> 'F' and [SesSts] <> 'R')", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK,prmP000A20)
					,new CursorDef("P000A21", "UPDATE gam.[Session] SET [SesSts]='R', [SesEndDate]=@SesEndDate  WHERE [RepId] = @AV158Sessions_1_repositoryid and [SesToken] = @AV159Sessions_2_token", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK,prmP000A21)
					,new CursorDef("P000A22", "DELETE FROM gam.[Session]  WHERE [RepId] = @AV158Sessions_1_repositoryid and [SesToken] = @AV159Sessions_2_token", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK,prmP000A22)
					,new CursorDef("P000A23", "SELECT [SesIPAdd], [SesEndDate], [SesType], [UserGUID], [RepId], [SesSts], [SesEndedByOtherLogin], [SesToken] FROM gam.[Session] WITH (UPDLOCK) WHERE ([RepId] = @AV35RepositoryId and [UserGUID] = @AV39Session__User__Guid) AND ([SesIPAdd] <> @AV39Session__Initialipaddress) AND ([SesType] = 1) AND ([SesSts] = 'A') ORDER BY [RepId], [UserGUID] ",true, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP000A23,1, GxCacheFrequency.OFF ,false,false )
					,new CursorDef("P000A24", "UPDATE gam.[Session] SET [SesEndDate]=@SesEndDate, [SesSts]=@SesSts, [SesEndedByOtherLogin]=@SesEndedByOtherLogin  WHERE [RepId] = @RepId AND [SesToken] = @SesToken", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK,prmP000A24)
					,new CursorDef("P000A25", "SELECT [SesToken], [SesEndDate], [SesType], [UserGUID], [RepId], [SesSts], [SesEndedByOtherLogin] FROM gam.[Session] WITH (UPDLOCK) WHERE ([RepId] = @AV35RepositoryId and [UserGUID] = @AV39Session__User__Guid) AND ([SesToken] <> @AV39Session__Token) AND ([SesType] = 1) AND ([SesSts] = 'A') ORDER BY [RepId], [UserGUID] ",true, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP000A25,1, GxCacheFrequency.OFF ,false,false )
					,new CursorDef("P000A26", "UPDATE gam.[Session] SET [SesEndDate]=@SesEndDate, [SesSts]=@SesSts, [SesEndedByOtherLogin]=@SesEndedByOtherLogin  WHERE [RepId] = @RepId AND [SesToken] = @SesToken", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK,prmP000A26)
					,new CursorDef("P000A27", "SELECT TOP 1 [SesReload], [SesSts], [SesToken], [RepId] FROM gam.[Session] WITH (NOLOCK) WHERE ([RepId] = @AV35RepositoryId and [SesToken] = @AV39Session__Token) AND ([SesReload] = 1) AND ([SesSts] = 'A') ORDER BY [RepId], [SesToken] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP000A27,1, GxCacheFrequency.OFF ,false,true )
				};
			}
		}

		public void getResults( int cursor ,
		                        IFieldGetter rslt ,
		                        Object[] buf )
		{
			switch ( cursor )
			{
					case 2 :
						((string[]) buf[0])[0] = rslt.getString(1, 40) ;
						((bool[]) buf[1])[0] = rslt.wasNull(1);
						((DateTime[]) buf[2])[0] = rslt.getGXDateTime(2) ;
						((bool[]) buf[3])[0] = rslt.wasNull(2);
						((string[]) buf[4])[0] = rslt.getVarchar(3) ;
						((bool[]) buf[5])[0] = rslt.getBool(4) ;
						((DateTime[]) buf[6])[0] = rslt.getGXDateTime(5) ;
						((DateTime[]) buf[7])[0] = rslt.getGXDateTime(6) ;
						((string[]) buf[8])[0] = rslt.getString(7, 1) ;
						((string[]) buf[9])[0] = rslt.getString(8, 120) ;
						((bool[]) buf[10])[0] = rslt.getBool(9) ;
						((bool[]) buf[11])[0] = rslt.wasNull(9);
						((DateTime[]) buf[12])[0] = rslt.getGXDateTime(10) ;
						((bool[]) buf[13])[0] = rslt.wasNull(10);
						((string[]) buf[14])[0] = rslt.getVarchar(11) ;
						((bool[]) buf[15])[0] = rslt.wasNull(11);
						((string[]) buf[16])[0] = rslt.getVarchar(12) ;
						((bool[]) buf[17])[0] = rslt.wasNull(12);
						((string[]) buf[18])[0] = rslt.getLongVarchar(13) ;
						((bool[]) buf[19])[0] = rslt.wasNull(13);
						((string[]) buf[20])[0] = rslt.getVarchar(14) ;
						((bool[]) buf[21])[0] = rslt.wasNull(14);
						((DateTime[]) buf[22])[0] = rslt.getGXDateTime(15) ;
						((bool[]) buf[23])[0] = rslt.wasNull(15);
						((string[]) buf[24])[0] = rslt.getLongVarchar(16) ;
						((bool[]) buf[25])[0] = rslt.wasNull(16);
						((string[]) buf[26])[0] = rslt.getVarchar(17) ;
						((bool[]) buf[27])[0] = rslt.wasNull(17);
						((int[]) buf[28])[0] = rslt.getInt(18) ;
						((bool[]) buf[29])[0] = rslt.wasNull(18);
						((short[]) buf[30])[0] = rslt.getShort(19) ;
						((bool[]) buf[31])[0] = rslt.wasNull(19);
						((string[]) buf[32])[0] = rslt.getString(20, 60) ;
						((bool[]) buf[33])[0] = rslt.wasNull(20);
						((string[]) buf[34])[0] = rslt.getVarchar(21) ;
						((bool[]) buf[35])[0] = rslt.wasNull(21);
						((string[]) buf[36])[0] = rslt.getString(22, 40) ;
						((bool[]) buf[37])[0] = rslt.wasNull(22);
						((long[]) buf[38])[0] = rslt.getLong(23) ;
						((bool[]) buf[39])[0] = rslt.wasNull(23);
						((string[]) buf[40])[0] = rslt.getString(24, 40) ;
						((bool[]) buf[41])[0] = rslt.wasNull(24);
						((string[]) buf[42])[0] = rslt.getString(25, 120) ;
						((string[]) buf[43])[0] = rslt.getVarchar(26) ;
						((short[]) buf[44])[0] = rslt.getShort(27) ;
						((bool[]) buf[45])[0] = rslt.wasNull(27);
						((string[]) buf[46])[0] = rslt.getLongVarchar(28) ;
						((DateTime[]) buf[47])[0] = rslt.getGXDateTime(29) ;
						((int[]) buf[48])[0] = rslt.getInt(30) ;
						((short[]) buf[49])[0] = rslt.getShort(31) ;
						((short[]) buf[50])[0] = rslt.getShort(32) ;
						((bool[]) buf[51])[0] = rslt.wasNull(32);
						((string[]) buf[52])[0] = rslt.getString(33, 60) ;
						((string[]) buf[53])[0] = rslt.getVarchar(34) ;
						((short[]) buf[54])[0] = rslt.getShort(35) ;
						((DateTime[]) buf[55])[0] = rslt.getGXDateTime(36) ;
						((int[]) buf[56])[0] = rslt.getInt(37) ;
						return;
					case 4 :
						((int[]) buf[0])[0] = rslt.getInt(1) ;
						((string[]) buf[1])[0] = rslt.getString(2, 120) ;
						((short[]) buf[2])[0] = rslt.getShort(3) ;
						((string[]) buf[3])[0] = rslt.getVarchar(4) ;
						return;
					case 6 :
						((int[]) buf[0])[0] = rslt.getInt(1) ;
						((string[]) buf[1])[0] = rslt.getString(2, 120) ;
						((string[]) buf[2])[0] = rslt.getLongVarchar(3) ;
						((bool[]) buf[3])[0] = rslt.wasNull(3);
						((string[]) buf[4])[0] = rslt.getString(4, 20) ;
						((DateTime[]) buf[5])[0] = rslt.getGXDateTime(5) ;
						((string[]) buf[6])[0] = rslt.getString(6, 40) ;
						return;
					case 8 :
						((string[]) buf[0])[0] = rslt.getString(1, 120) ;
						((int[]) buf[1])[0] = rslt.getInt(2) ;
						return;
					case 13 :
						((string[]) buf[0])[0] = rslt.getString(1, 120) ;
						((bool[]) buf[1])[0] = rslt.getBool(2) ;
						((string[]) buf[2])[0] = rslt.getString(3, 1) ;
						((int[]) buf[3])[0] = rslt.getInt(4) ;
						((string[]) buf[4])[0] = rslt.getString(5, 120) ;
						((string[]) buf[5])[0] = rslt.getString(6, 40) ;
						((bool[]) buf[6])[0] = rslt.wasNull(6);
						return;
					case 14 :
						((bool[]) buf[0])[0] = rslt.getBool(1) ;
						((bool[]) buf[1])[0] = rslt.getBool(2) ;
						((string[]) buf[2])[0] = rslt.getString(3, 40) ;
						((bool[]) buf[3])[0] = rslt.getBool(4) ;
						((bool[]) buf[4])[0] = rslt.getBool(5) ;
						((string[]) buf[5])[0] = rslt.getVarchar(6) ;
						((string[]) buf[6])[0] = rslt.getVarchar(7) ;
						((string[]) buf[7])[0] = rslt.getString(8, 60) ;
						((string[]) buf[8])[0] = rslt.getString(9, 60) ;
						((DateTime[]) buf[9])[0] = rslt.getGXDateTime(10) ;
						((bool[]) buf[10])[0] = rslt.wasNull(10);
						return;
					case 16 :
					case 17 :
						((short[]) buf[0])[0] = rslt.getShort(1) ;
						((string[]) buf[1])[0] = rslt.getString(2, 1) ;
						((string[]) buf[2])[0] = rslt.getString(3, 40) ;
						((bool[]) buf[3])[0] = rslt.wasNull(3);
						((string[]) buf[4])[0] = rslt.getString(4, 120) ;
						((int[]) buf[5])[0] = rslt.getInt(5) ;
						((string[]) buf[6])[0] = rslt.getString(6, 120) ;
						return;
					case 21 :
						((string[]) buf[0])[0] = rslt.getString(1, 60) ;
						((DateTime[]) buf[1])[0] = rslt.getGXDateTime(2) ;
						((short[]) buf[2])[0] = rslt.getShort(3) ;
						((string[]) buf[3])[0] = rslt.getString(4, 40) ;
						((bool[]) buf[4])[0] = rslt.wasNull(4);
						((int[]) buf[5])[0] = rslt.getInt(5) ;
						((string[]) buf[6])[0] = rslt.getString(6, 1) ;
						((bool[]) buf[7])[0] = rslt.getBool(7) ;
						((bool[]) buf[8])[0] = rslt.wasNull(7);
						((string[]) buf[9])[0] = rslt.getString(8, 120) ;
						return;
					case 23 :
						((string[]) buf[0])[0] = rslt.getString(1, 120) ;
						((DateTime[]) buf[1])[0] = rslt.getGXDateTime(2) ;
						((short[]) buf[2])[0] = rslt.getShort(3) ;
						((string[]) buf[3])[0] = rslt.getString(4, 40) ;
						((bool[]) buf[4])[0] = rslt.wasNull(4);
						((int[]) buf[5])[0] = rslt.getInt(5) ;
						((string[]) buf[6])[0] = rslt.getString(6, 1) ;
						((bool[]) buf[7])[0] = rslt.getBool(7) ;
						((bool[]) buf[8])[0] = rslt.wasNull(7);
						return;
					case 25 :
						((bool[]) buf[0])[0] = rslt.getBool(1) ;
						((string[]) buf[1])[0] = rslt.getString(2, 1) ;
						((string[]) buf[2])[0] = rslt.getString(3, 120) ;
						((int[]) buf[3])[0] = rslt.getInt(4) ;
						return;
			}
		}

		public override string getDataStoreName( )
		{
			return "GAM";
		}

	}

}
