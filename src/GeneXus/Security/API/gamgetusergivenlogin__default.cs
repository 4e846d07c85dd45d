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
	public class gamgetusergivenlogin__default : DataStoreHelperBase, IDataStoreHelper
	{
		private static CursorDef[] def;

		public override Object[] getDynamicStatement( int cursor ,
                                                      IGxContext context ,
                                                      Object[] dynConstraints )
		{
			switch ( cursor )
			{
				case 0 :
					return conditional_P00182(context, (string)dynConstraints[0], (string)dynConstraints[1], (bool)dynConstraints[2], (string)dynConstraints[3], (string)dynConstraints[4], (string)dynConstraints[5], (string)dynConstraints[6], (string)dynConstraints[7], (string)dynConstraints[8], (bool)dynConstraints[9], (bool)dynConstraints[10] );
			}
			return base.getDynamicStatement(cursor, context, dynConstraints);
		}

		public ICursor[] getCursors( )
		{
			cursorDefinitions();
			return new Cursor[] {
				 new ForEachCursor(def[0])
				,new ForEachCursor(def[1])
				,new UpdateCursor(def[2])
				,new UpdateCursor(def[3])
				,new ForEachCursor(def[4])
				,new UpdateCursor(def[5])
				,new UpdateCursor(def[6])
			};
		}

		private void cursorDefinitions( )
		{
			if ( def == null )
			{
				Object[] prmP00182;
				prmP00182 = new Object[] {
				new ParDef("@AV34UserLogin_2_Auttypename",GXType.NChar,60,0) ,
				new ParDef("@AV33User_1Namespace",GXType.Char,60,0) ,
				new ParDef("@AV35UserLogin_3_Username",GXType.NVarChar,100,60) ,
				new ParDef("@AV35UserLogin_3_Username",GXType.NVarChar,100,60) ,
				new ParDef("@AV35UserLogin_3_Username",GXType.NVarChar,100,60) ,
				new ParDef("@AV35UserLogin_3_Username",GXType.NVarChar,100,60)
				} ;
				Object[] prmP00183;
				prmP00183 = new Object[] {
				new ParDef("@AV21UserGUID",GXType.NChar,40,0)
				} ;
				Object[] prmP00184;
				prmP00184 = new Object[] {
				new ParDef("@UserIsDlt",GXType.Boolean,4,0) ,
				new ParDef("@UserUpdDate",GXType.DateTime,10,5){Nullable=true} ,
				new ParDef("@UserGUID",GXType.NChar,40,0)
				} ;
				Object[] prmP00185;
				prmP00185 = new Object[] {
				new ParDef("@UserIsDlt",GXType.Boolean,4,0) ,
				new ParDef("@UserUpdDate",GXType.DateTime,10,5){Nullable=true} ,
				new ParDef("@UserGUID",GXType.NChar,40,0)
				} ;
				Object[] prmP00186;
				prmP00186 = new Object[] {
				new ParDef("@AV21UserGUID",GXType.NChar,40,0)
				} ;
				Object[] prmP00187;
				prmP00187 = new Object[] {
				new ParDef("@UserIsAct",GXType.Boolean,4,0) ,
				new ParDef("@UserActDate",GXType.DateTime,10,5){Nullable=true} ,
				new ParDef("@UserGUID",GXType.NChar,40,0)
				} ;
				Object[] prmP00188;
				prmP00188 = new Object[] {
				new ParDef("@UserIsAct",GXType.Boolean,4,0) ,
				new ParDef("@UserActDate",GXType.DateTime,10,5){Nullable=true} ,
				new ParDef("@UserGUID",GXType.NChar,40,0)
				} ;
				def = new CursorDef[] {
					new CursorDef("P00182", "scmdbuf",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00182,1, GxCacheFrequency.OFF ,true,true )
					,new CursorDef("P00183", "SELECT [UserGUID], [UserIsDlt], [UserUpdDate] FROM gam.[User] WITH (UPDLOCK) WHERE [UserGUID] = @AV21UserGUID ORDER BY [UserGUID] ",true, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00183,1, GxCacheFrequency.OFF ,true,false )
					,new CursorDef("P00184", "UPDATE gam.[User] SET [UserIsDlt]=@UserIsDlt, [UserUpdDate]=@UserUpdDate  WHERE [UserGUID] = @UserGUID", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK,prmP00184)
					,new CursorDef("P00185", "UPDATE gam.[User] SET [UserIsDlt]=@UserIsDlt, [UserUpdDate]=@UserUpdDate  WHERE [UserGUID] = @UserGUID", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK,prmP00185)
					,new CursorDef("P00186", "SELECT [UserGUID], [UserIsAct], [UserActDate] FROM gam.[User] WITH (UPDLOCK) WHERE [UserGUID] = @AV21UserGUID ORDER BY [UserGUID] ",true, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00186,1, GxCacheFrequency.OFF ,true,false )
					,new CursorDef("P00187", "UPDATE gam.[User] SET [UserIsAct]=@UserIsAct, [UserActDate]=@UserActDate  WHERE [UserGUID] = @UserGUID", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK,prmP00187)
					,new CursorDef("P00188", "UPDATE gam.[User] SET [UserIsAct]=@UserIsAct, [UserActDate]=@UserActDate  WHERE [UserGUID] = @UserGUID", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK,prmP00188)
				};
			}
		}

		public void getResults( int cursor ,
                                IFieldGetter rslt ,
                                Object[] buf )
		{
			switch ( cursor )
			{
				case 0 :
					((bool[]) buf[0])[0] = rslt.getBool(1);
					((bool[]) buf[1])[0] = rslt.getBool(2);
					((string[]) buf[2])[0] = rslt.getVarchar(3);
					((bool[]) buf[3])[0] = rslt.getBool(4);
					((DateTime[]) buf[4])[0] = rslt.getGXDateTime(5);
					((bool[]) buf[5])[0] = rslt.wasNull(5);
					((string[]) buf[6])[0] = rslt.getString(6, 40);
					((string[]) buf[7])[0] = rslt.getVarchar(7);
					((bool[]) buf[8])[0] = rslt.wasNull(7);
					((string[]) buf[9])[0] = rslt.getString(8, 60);
					((bool[]) buf[10])[0] = rslt.wasNull(8);
					((string[]) buf[11])[0] = rslt.getString(9, 60);
					((bool[]) buf[12])[0] = rslt.wasNull(9);
					((DateTime[]) buf[13])[0] = rslt.getGXDate(10);
					((bool[]) buf[14])[0] = rslt.wasNull(10);
					((string[]) buf[15])[0] = rslt.getString(11, 1);
					((string[]) buf[16])[0] = rslt.getVarchar(12);
					((bool[]) buf[17])[0] = rslt.wasNull(12);
					((string[]) buf[18])[0] = rslt.getVarchar(13);
					((bool[]) buf[19])[0] = rslt.wasNull(13);
					((string[]) buf[20])[0] = rslt.getString(14, 254);
					((bool[]) buf[21])[0] = rslt.wasNull(14);
					((string[]) buf[22])[0] = rslt.getString(15, 254);
					((bool[]) buf[23])[0] = rslt.wasNull(15);
					((string[]) buf[24])[0] = rslt.getString(16, 254);
					((bool[]) buf[25])[0] = rslt.wasNull(16);
					((string[]) buf[26])[0] = rslt.getString(17, 254);
					((bool[]) buf[27])[0] = rslt.wasNull(17);
					((string[]) buf[28])[0] = rslt.getString(18, 254);
					((bool[]) buf[29])[0] = rslt.wasNull(18);
					((string[]) buf[30])[0] = rslt.getString(19, 60);
					((bool[]) buf[31])[0] = rslt.wasNull(19);
					((string[]) buf[32])[0] = rslt.getString(20, 15);
					((bool[]) buf[33])[0] = rslt.wasNull(20);
					((string[]) buf[34])[0] = rslt.getString(21, 60);
					((bool[]) buf[35])[0] = rslt.wasNull(21);
					((bool[]) buf[36])[0] = rslt.getBool(22);
					((bool[]) buf[37])[0] = rslt.getBool(23);
					((bool[]) buf[38])[0] = rslt.getBool(24);
					((bool[]) buf[39])[0] = rslt.getBool(25);
					((DateTime[]) buf[40])[0] = rslt.getGXDateTime(26);
					((bool[]) buf[41])[0] = rslt.wasNull(26);
					((DateTime[]) buf[42])[0] = rslt.getGXDateTime(27);
					((bool[]) buf[43])[0] = rslt.wasNull(27);
					((string[]) buf[44])[0] = rslt.getVarchar(28);
					((string[]) buf[45])[0] = rslt.getString(29, 60);
					((string[]) buf[46])[0] = rslt.getString(30, 60);
					break;
				case 1 :
				case 4 :
					((string[]) buf[0])[0] = rslt.getString(1, 40);
					((bool[]) buf[1])[0] = rslt.getBool(2);
					((DateTime[]) buf[2])[0] = rslt.getGXDateTime(3);
					((bool[]) buf[3])[0] = rslt.wasNull(3);
					break;
			}
		}

		protected Object[] conditional_P00182( IGxContext context ,
                                               String AV33UserLogin_1_Cacherepository_gxTpr_Namespace ,
                                               String AV33UserLogin_1_Cacherepository_gxTpr_Useridentification ,
                                               bool AV36Udparg4 ,
                                               String A437UserNameSpace ,
                                               String A40UserName ,
                                               String AV35UserLogin_3_Username ,
                                               String A41UserEMail ,
                                               String A358UserAutTypeName ,
                                               String AV34UserLogin_2_Auttypename ,
                                               bool A1040UserIsDevice ,
                                               bool A39UserIsDlt )
		{
			StringBuilder sWhereString = new StringBuilder();
			String scmdbuf;
			short[] GXv_int1 = new short[6];
			Object[] GXv_Object2 = new Object[2];
			scmdbuf = "SELECT TOP 1 [UserIsDlt], [UserIsDevice], [UserEMail], [UserIsAct], [UserCreDate], [UserGUID], [UserExtId], [UserFirstName], [UserLastName], [UserBirthday], [UserGender], [UserURLImage], [UserURLProf], [UserPhone], [UserAddress], [UserAddress2], [UserCity], [UserState], [UserPostCode], [UserLngId], [UserTimeZone], [UserIsBlk], [UserNotChgPwd], [UserChgPwdNexLog], [UserPwdNevExp], [UserDateLastChgPwd], [UserDateLastAuth], [UserName], [UserAutTypeName], [UserNameSpace] FROM gam.[User] WITH (NOLOCK)";
			AddWhere(sWhereString, "([UserAutTypeName] = LOWER(@AV34UserLogin_2_Auttypename))");
			AddWhere(sWhereString, "(Not [UserIsDevice] = 1)");
			AddWhere(sWhereString, "(Not [UserIsDlt] = 1)");
			if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV33UserLogin_1_Cacherepository_gxTpr_Namespace)) )
			{
				AddWhere(sWhereString, "([UserNameSpace] = @AV33User_1Namespace)");
			}
			else
			{
				GXv_int1[1] = 1;
			}
			if ( StringUtil.StrCmp(AV33UserLogin_1_Cacherepository_gxTpr_Useridentification, "name") == 0 )
			{
				AddWhere(sWhereString, "([UserName] = @AV35UserLogin_3_Username)");
			}
			else
			{
				GXv_int1[2] = 1;
			}
			if ( StringUtil.StrCmp(AV33UserLogin_1_Cacherepository_gxTpr_Useridentification, "email") == 0 )
			{
				AddWhere(sWhereString, "([UserEMail] = @AV35UserLogin_3_Username)");
			}
			else
			{
				GXv_int1[3] = 1;
			}
			if ( (StringUtil.StrCmp(AV33UserLogin_1_Cacherepository_gxTpr_Useridentification, "namema") == 0) && ! ( AV36Udparg4 ) )
			{
				AddWhere(sWhereString, "([UserName] = @AV35UserLogin_3_Username)");
			}
			else
			{
				GXv_int1[4] = 1;
			}
			if ( (StringUtil.StrCmp(AV33UserLogin_1_Cacherepository_gxTpr_Useridentification, "namema") == 0) && ( AV36Udparg4 ) )
			{
				AddWhere(sWhereString, "([UserEMail] = @AV35UserLogin_3_Username)");
			}
			else
			{
				GXv_int1[5] = 1;
			}
			scmdbuf = scmdbuf + sWhereString;
			scmdbuf = scmdbuf + " ORDER BY [UserNameSpace], [UserAutTypeName], [UserName], [UserIsDlt]";
			GXv_Object2[0] = scmdbuf;
			GXv_Object2[1] = GXv_int1;
			return GXv_Object2 ;
		}

		public override string getDataStoreName( )
		{
			return "GAM";
		}

	}

}
