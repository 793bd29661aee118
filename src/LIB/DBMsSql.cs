using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;

namespace DXApplication3.LIB
{
    /// <summary>
    /// All members are static, so the connection string and the last error message are shared by
    /// every caller.
    /// </summary>
    class DBMsSql
    {
        public static string _mConString;
        public static string _mSqlErrorMsg;

        /// <summary>
        /// 연결 문자열을 생성하는 함수.
        /// (연결을 끊으면 쓸모 없는 값이므로 따로 연결을 끊는 함수는 만들지 않음.)
        /// </summary>
        /// <param name="Password"></param>
        /// <param name="UserID"></param>
        /// <param name="Database"></param>
        /// <param name="IP"></param>
        /// <param name="Port"></param>
        /// 
        public static void setConString(string Password, string UserID, string Database, string IP, string Port)
        {
            var builder = new SqlConnectionStringBuilder();
            builder.Password = Password ?? "";
            // This keeps the password in the ConnectionString value after the connection opens.
            builder.PersistSecurityInfo = true;
            builder.UserID = UserID ?? "";
            builder.InitialCatalog = Database ?? "";
            builder.DataSource = string.Format("{0},{1}", IP, Port);
            _mConString = builder.ConnectionString;
        }

        /// <summary>
        /// 엔티티클래스의 속성(Property)에 값을 대입하여 프로시저를 실행하고
        /// 그 결과를 데이터테이블로 반환 하는 함수.
        /// </summary>
        /// <param name="procedure"></param>
        /// <param name="ModelField"></param>
        /// <param name="strError"></param>
        /// <param name="TotalQuery"></param>
        /// <returns></returns>
        public static DataTable mProcDT(eSP procedure, object ModelField, object CommonField, ref string strError, ref int? TotalQuery)
        {
            // Returns null when the call fails or gives no result set, and only the first table
            // when there are several.
            var ds = mProcDS(procedure, ModelField, CommonField, ref strError, ref TotalQuery);
            if (ds == null) return null;
            if (ds.Tables.Count == 0) return null;
            return ds.Tables[0];
        }


        
        /// <summary>
        /// 엔티티클래스의 속성(Property)에 값을 대입하여 프로시저를 실행하고
        /// 그 결과를 데이터셋으로 반환 하는 함수.
        /// </summary>
        /// <param name="procedure"></param>
        /// <param name="ModelField"></param>
        /// <param name="strError"></param>
        /// <param name="TotalQuery"></param>
        /// <returns></returns>

        public static DataSet mProcDS(eSP procedure, object ModelField, object CommonField, ref string strError, ref int? TotalQuery)
        {
            try
            {
                // Cleared at the start, so it shows only the error from the latest call.
                _mSqlErrorMsg = "";
                using (SqlConnection cnn = new SqlConnection())
                {
                    cnn.ConnectionString = _mConString;
                    cnn.Open();
                    // The enum member name is used as the procedure name, so renaming a member
                    // changes which procedure runs.
                    SqlDataAdapter adt = new SqlDataAdapter(procedure.ToString(), cnn);
                    adt.SelectCommand.CommandType = CommandType.StoredProcedure;
                    var param = setProcParam(ModelField, CommonField);
                    foreach (var p in param) adt.SelectCommand.Parameters.Add(p);
                    DataSet ds = new DataSet();
                    // Fill opens and closes nothing here because the connection is already open;
                    // output parameters can be read only after the results are consumed.
                    adt.Fill(ds);

                    // If the procedure never sets @sVal, Value is DBNull and ToString gives an
                    // empty string, which callers take as success.
                    strError = adt.SelectCommand.Parameters["@sVal"].Value.ToString();
                    var total_cnt = adt.SelectCommand.Parameters["@TotalQuery"].Value;
                    // An unset @TotalQuery comes back as DBNull and reads as null.
                    TotalQuery = total_cnt == DBNull.Value ? (int?)null : Convert.ToInt32(total_cnt);
                    cnn.Close();

                    return ds;

                    
                }
            }
            catch (Exception ex)
            {
                // The exception text goes into strError, so callers checking for non-empty
                // strError see it as a failure.
                strError = "Exception :" + ex.Message;
                _mSqlErrorMsg = "Exception :" + ex.Message;
                return null;
            }
        }

        

        /// <summary>
        /// Parameters are named after public property names with "@" in front; null properties are
        /// left out so the procedure falls back to its defaults.
        /// </summary>
        public static List<SqlParameter> setProcParam(object ModelField, object CommonField = null)
        {
            List<SqlParameter> paramList = new List<SqlParameter>();
            

            if (ModelField != null) //특별히 필수 파라미터가 없기 때문에, 널값 체크를 실시함.
            {
                foreach (var prop in ModelField.GetType().GetProperties())
                {
                    var val = prop.GetValue(ModelField, null);
                    if (val != null) paramList.Add(new SqlParameter("@" + prop.Name, val));
                }
            }
           

            // If both objects have a property with the same name, the parameter is added twice.
            if (CommonField != null) //특별히 필수 파라미터가 없기 때문에, 널값 체크를 실시함.
            {
                foreach (var prop in CommonField.GetType().GetProperties())
                {
                    var val = prop.GetValue(CommonField, null);
                    if (val != null) paramList.Add(new SqlParameter("@" + prop.Name, val));
                }
            }





            //출력용 파라미터를 직접 생성하여 추가.
            var total = new SqlParameter("@TotalQuery", SqlDbType.Int);
            total.Direction = ParameterDirection.Output;
            // @sVal holds at most 200 characters; longer text from the procedure comes back cut to
            // that size.
            var sVal = new SqlParameter("@sVal", SqlDbType.VarChar, 200);
            sVal.Direction = ParameterDirection.Output;
            paramList.Add(total);
            paramList.Add(sVal);

            return paramList;
        }

        /// <summary>
        /// Thread-Safe함을 보장받기 위해,
        /// 자신으로 부터 인스탄스를 생성하여 리턴.
        /// (Generic 인스턴스 생성전용 함수)
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <returns></returns>
        private static T GetNewObject<T>()
        {
            try
            {
                // T needs a public parameterless constructor; otherwise GetConstructor returns
                // null and the call fails into the catch block.
                ConstructorInfo constructor = typeof(T).GetConstructor(Type.EmptyTypes);
                return (T)constructor.Invoke(new object[] { });
            }
            catch (Exception ex)
            {
                _mSqlErrorMsg = "Exception :" + ex.Message;
                // A default(T) of null makes the caller fail at item.GetType().
                return default(T);
            }
        }

        /// <summary>
        /// 데이터테이블을 이용하여,
        /// 제네릭 타입의 <리스트>를 얻는 함수.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="dt"></param>
        /// <returns></returns>
        public static List<T> mDT2List<T>(DataTable dt)
        {
            try
            {
                _mSqlErrorMsg = "";
                List<T> list = new List<T>();

                // A null table gives an empty list, not null.
                if (dt == null) return list;

                foreach (DataRow row in dt.Rows)
                {
                    T item = GetNewObject<T>();


                    // Properties with no matching column keep their default values.
                    foreach (var prop in item.GetType().GetProperties())
                    {
                        var name = prop.Name;
                        //해당 컬럼이 있는지 확인.
                        if (row.Table.Columns.IndexOf(name) > -1)
                        {
                            //DBNULL이 아닌 경우에만 값을 대입함.
                            if (row[name] != System.DBNull.Value)
                            {
                                //nullable 타입의 경우 완벽한 변환을 위하여..
                                //GetGenericArguments 으로 원시 타입을 알아와서 대입해 주어야 함.
                                Type type = prop.PropertyType.GetGenericArguments().Count() > 0 ?
                                                    prop.PropertyType.GetGenericArguments()[0] : prop.PropertyType;

                                // Convert.ChangeType fails on values that cannot convert, such as
                                // text in an int property, and that failure makes the whole method
                                // return null.
                                prop.SetValue(item, Convert.ChangeType(row[name], type), null);
                            }

                        }

                    }
                    list.Add(item);

                }
                return list;
            }
            catch (Exception ex)
            {
                _mSqlErrorMsg = "Exception :" + ex.Message;
                return null;
            }
        }

    }
}
