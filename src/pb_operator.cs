/*
 * Reads and writes rows of the MySQL pb_operator table for the Ipb_operator interface, building
 * SQL text with StringBuilder and passing it to DbHelperMySQL to run. Reads go through GetList,
 * which always adds a filter that hides rows with IsDelete set. DataRowToModel turns a result row
 * into a Model.pb_operator, and GetModel uses it; Check_UserLogin and IsExistByLoginPassword use
 * GetList. Writes come in single-row forms (Add, Update, Delete and the role-wide UpdateByRoleID)
 * and in DealBySAAS, which queues many insert, update and delete commands and runs them as one
 * batch through ExecuteSqlTran. The class holds no fields, so each call stands alone.
 */
using System;
using System.Data;
using System.Text;
using System.Collections.Generic;
using MySql.Data.MySqlClient;
using DormeVo.IDAL;
using DormeVo.DBUtility;
namespace DormeVo.MySQLDAL
{
    /// <summary>
    /// 数据访问类:pb_operator
    /// </summary>
    public class pb_operator : Ipb_operator
    {
        public pb_operator()
        { }
        #region  BasicMethod
        /// <summary>
        /// 检查登录用户名和密码是否正确
        /// </summary>
        public bool Check_UserLogin(string UserName, string Password,out Int32 OperatorID)
        {
            // OperatorID is an out parameter, so it is set to 0 first. Callers get 0 whenever no
            // row matches or the matched row has an empty OperatorID.
            bool _exist = false;
            OperatorID = 0;
            // Both inputs go through MySqlHelper.EscapeString, with null turned into an empty
            // string first, because they are placed inside single-quoted literals of a filter
            // string rather than bound as parameters. The stored LoginPassword column is compared
            // with the given text as it stands.
            string _strWhere = "LoginAccounts='" + MySqlHelper.EscapeString(UserName ?? "") + "' and LoginPassword='" + MySqlHelper.EscapeString(Password ?? "") + "'";
            // GetList adds its own IsDelete condition, so an operator row with IsDelete set never
            // counts as a match here.
            DataSet _ds = GetList(_strWhere);
            // The login counts as valid when at least one row comes back. When several rows match,
            // only the first supplies OperatorID.
            if (_ds != null && _ds.Tables.Count > 0 && _ds.Tables[0].Rows.Count > 0)
            {
                _exist = true;
                // A DBNull cell prints as an empty string, so this test skips the parse for a null
                // OperatorID. int.Parse would throw on any non-numeric text.
                if (_ds.Tables[0].Rows[0]["OperatorID"] != null && _ds.Tables[0].Rows[0]["OperatorID"].ToString() != "")
                {
                    OperatorID = int.Parse(_ds.Tables[0].Rows[0]["OperatorID"].ToString());
                }
            }
            return _exist;
        }

        /// <summary>
        /// Returns true when a non-deleted row has the given OperatorID and exactly the given
        /// LoginPassword text.
        /// </summary>
        public bool IsExistByLoginPassword(int UserID, string Password)
        {
            bool isExist=false;
            // UserID is an int, so its text holds only digits and an optional minus sign. It is
            // still quoted, which leaves MySQL to compare the OperatorID column with a string
            // literal. The password is escaped the same way as in Check_UserLogin.
            string _strWhere = "OperatorID='" + UserID + "' and LoginPassword='" + MySqlHelper.EscapeString(Password ?? "") + "'";
            DataSet _ds = GetList(_strWhere);
            if (_ds != null && _ds.Tables.Count > 0 && _ds.Tables[0].Rows.Count > 0)
            {
               isExist =true;
            }

            return isExist;
        }
        /// <summary>
        /// 处理SaaS相关操作
        /// </summary>
        public bool DealBySAAS(List<Model.Operator_SAAS> Operator_list)
        {
            // Every command for the whole list is collected here first. Nothing touches the
            // database until ExecuteSqlTran runs them all together at the end.
            List<CommandInfo> _sqllist = new List<CommandInfo>();
            // Each entry's type picks one branch. The comparisons are exact and case-sensitive, so
            // a type such as "Add", or any value other than the three below, queues nothing for
            // that entry's OperatorList.
            foreach (Model.Operator_SAAS _Operator_SAAS in Operator_list)
            {
                #region 新增

                if (_Operator_SAAS.type == "add")
                {
                    // One insert is queued per operator in the entry. OperatorID is left out of
                    // the column list, so its value comes from the table itself.
                    foreach (Model.pb_operator _Operator in _Operator_SAAS.OperatorList)
                    {
                        Model.pb_operator model = _Operator;
                        CommandInfo cmdinfo = new CommandInfo();
                        StringBuilder strSql = new StringBuilder();
                        strSql.Append("insert into pb_operator(");
                        strSql.Append("LoginAccounts,LoginPassword,OperatorName,UserPowerValues,RoleID,RoleName,CreatePeople,CreateDate,UpdatePeople,UpdateDate,IsDelete,DeletePeople,DeleteDate,IsQueryWeb,ReliefHours,MerchantType,source_id,data_source,IsSendSAAS,TelPhone,SAASCreate_Person,SAASUpdate_Person,ParentId)");
                        strSql.Append(" values (");
                        strSql.Append("?LoginAccounts,?LoginPassword,?OperatorName,?UserPowerValues,?RoleID,?RoleName,?CreatePeople,?CreateDate,?UpdatePeople,?UpdateDate,?IsDelete,?DeletePeople,?DeleteDate,?IsQueryWeb,?ReliefHours,?MerchantType,?source_id,?data_source,?IsSendSAAS,?TelPhone,?SAASCreate_Person,?SAASUpdate_Person,?ParentId)");
                        // Unlike Add, this insert also writes TelPhone, SAASCreate_Person and
                        // SAASUpdate_Person. Parameters are matched by name, so their order in the
                        // array need not follow the SQL text, but each Value assignment below
                        // relies on its array index.
                        MySqlParameter[] parameters = {
					new MySqlParameter("?LoginAccounts", MySqlDbType.VarChar,50),
					new MySqlParameter("?LoginPassword", MySqlDbType.VarChar,50),
					new MySqlParameter("?OperatorName", MySqlDbType.VarChar,50),
					new MySqlParameter("?UserPowerValues", MySqlDbType.VarChar,500),
					new MySqlParameter("?RoleID", MySqlDbType.Int32,11),
					new MySqlParameter("?RoleName", MySqlDbType.VarChar,50),
					new MySqlParameter("?CreatePeople", MySqlDbType.Int32,11),
					new MySqlParameter("?CreateDate", MySqlDbType.DateTime),
					new MySqlParameter("?UpdatePeople", MySqlDbType.Int32,11),
					new MySqlParameter("?UpdateDate", MySqlDbType.DateTime),
					new MySqlParameter("?IsDelete", MySqlDbType.Bit),
					new MySqlParameter("?DeletePeople", MySqlDbType.Int32,11),
					new MySqlParameter("?DeleteDate", MySqlDbType.DateTime),
					new MySqlParameter("?IsQueryWeb", MySqlDbType.Bit),
					new MySqlParameter("?ReliefHours", MySqlDbType.VarChar,50),
					new MySqlParameter("?MerchantType", MySqlDbType.Int32,11),
					new MySqlParameter("?source_id", MySqlDbType.VarChar,500),
					new MySqlParameter("?data_source", MySqlDbType.Int32,11),
					new MySqlParameter("?IsSendSAAS", MySqlDbType.Bit),
                    new MySqlParameter("?TelPhone", MySqlDbType.VarChar,500),
                    new MySqlParameter("?SAASCreate_Person",MySqlDbType.VarChar,500),
                    new MySqlParameter("?SAASUpdate_Person",MySqlDbType.VarChar,500),
                    new MySqlParameter("?ParentId",MySqlDbType.VarChar,500)};
                        // Values are assigned by array position, so index n must be the nth
                        // parameter declared above. Here the order follows the column list, with
                        // ParentId last at index 22.
                        parameters[0].Value = model.LoginAccounts;
                        parameters[1].Value = model.LoginPassword;
                        parameters[2].Value = model.OperatorName;
                        parameters[3].Value = model.UserPowerValues;
                        parameters[4].Value = model.RoleID;
                        parameters[5].Value = model.RoleName;
                        parameters[6].Value = model.CreatePeople;
                        parameters[7].Value = model.CreateDate;
                        parameters[8].Value = model.UpdatePeople;
                        parameters[9].Value = model.UpdateDate;
                        parameters[10].Value = model.IsDelete;
                        parameters[11].Value = model.DeletePeople;
                        parameters[12].Value = model.DeleteDate;
                        parameters[13].Value = model.IsQueryWeb;
                        parameters[14].Value = model.ReliefHours;
                        parameters[15].Value = model.MerchantType;
                        parameters[16].Value = model.source_id;
                        parameters[17].Value = model.data_source;
                        parameters[18].Value = model.IsSendSAAS;
                        parameters[19].Value = model.TelPhone;
                        parameters[20].Value = model.SAASCreate_Person;
                        parameters[21].Value = model.SAASUpdate_Person;
                        parameters[22].Value = model.ParentId;
                        cmdinfo.CommandText = strSql.ToString();
                        cmdinfo.Parameters = parameters;
                        // Every queued command gets the same EffentNextType setting, which travels
                        // with the command into ExecuteSqlTran.
                        cmdinfo.EffentNextType = EffentNextType.WhenHaveContine;
                        _sqllist.Add(cmdinfo);
                    }
                }
                #endregion

                // Each update rewrites all listed columns of the row whose OperatorID matches the
                // model, including CreatePeople and CreateDate. Whatever the model holds for those
                // fields replaces the stored values.
                if (_Operator_SAAS.type == "update")
                {
                    foreach (Model.pb_operator _Operator in _Operator_SAAS.OperatorList)
                    {
                        Model.pb_operator model = _Operator;
                        CommandInfo cmdinfo = new CommandInfo();
                        StringBuilder strSql = new StringBuilder();
                        strSql.Append("update pb_operator set ");
                        strSql.Append("LoginAccounts=?LoginAccounts,");
                        strSql.Append("LoginPassword=?LoginPassword,");
                        strSql.Append("OperatorName=?OperatorName,");
                        strSql.Append("UserPowerValues=?UserPowerValues,");
                        strSql.Append("RoleID=?RoleID,");
                        strSql.Append("RoleName=?RoleName,");
                        strSql.Append("CreatePeople=?CreatePeople,");
                        strSql.Append("CreateDate=?CreateDate,");
                        strSql.Append("UpdatePeople=?UpdatePeople,");
                        strSql.Append("UpdateDate=?UpdateDate,");
                        strSql.Append("IsDelete=?IsDelete,");
                        strSql.Append("DeletePeople=?DeletePeople,");
                        strSql.Append("DeleteDate=?DeleteDate,");
                        strSql.Append("IsQueryWeb=?IsQueryWeb,");
                        strSql.Append("ReliefHours=?ReliefHours,");
                        strSql.Append("MerchantType=?MerchantType,");
                        strSql.Append("source_id=?source_id,");
                        strSql.Append("data_source=?data_source,");
                        strSql.Append("IsSendSAAS=?IsSendSAAS,");
                        strSql.Append("TelPhone=?TelPhone,");
                        strSql.Append("SAASCreate_Person=?SAASCreate_Person,");
                        strSql.Append("SAASUpdate_Person=?SAASUpdate_Person,");
                        strSql.Append("ParentId=?ParentId");
                        strSql.Append(" where OperatorID=?OperatorID");
                        // Here ?OperatorID sits at index 22 and ?ParentId at 23, the reverse of
                        // their order in the SET text. Adding a parameter means keeping the index
                        // assignments below in step with this array.
                        MySqlParameter[] parameters = {
					new MySqlParameter("?LoginAccounts", MySqlDbType.VarChar,50),
					new MySqlParameter("?LoginPassword", MySqlDbType.VarChar,50),
					new MySqlParameter("?OperatorName", MySqlDbType.VarChar,50),
					new MySqlParameter("?UserPowerValues", MySqlDbType.VarChar,500),
					new MySqlParameter("?RoleID", MySqlDbType.Int32,11),
					new MySqlParameter("?RoleName", MySqlDbType.VarChar,50),
					new MySqlParameter("?CreatePeople", MySqlDbType.Int32,11),
					new MySqlParameter("?CreateDate", MySqlDbType.DateTime),
					new MySqlParameter("?UpdatePeople", MySqlDbType.Int32,11),
					new MySqlParameter("?UpdateDate", MySqlDbType.DateTime),
					new MySqlParameter("?IsDelete", MySqlDbType.Bit),
					new MySqlParameter("?DeletePeople", MySqlDbType.Int32,11),
					new MySqlParameter("?DeleteDate", MySqlDbType.DateTime),
					new MySqlParameter("?IsQueryWeb", MySqlDbType.Bit),
					new MySqlParameter("?ReliefHours", MySqlDbType.VarChar,50),
					new MySqlParameter("?MerchantType", MySqlDbType.Int32,11),
					new MySqlParameter("?source_id", MySqlDbType.VarChar,500),
					new MySqlParameter("?data_source", MySqlDbType.Int32,11),
					new MySqlParameter("?IsSendSAAS", MySqlDbType.Bit),
					new MySqlParameter("?TelPhone", MySqlDbType.VarChar,500),
					new MySqlParameter("?SAASCreate_Person", MySqlDbType.VarChar,500),
					new MySqlParameter("?SAASUpdate_Person", MySqlDbType.VarChar,500),
					new MySqlParameter("?OperatorID", MySqlDbType.Int32,11),
					new MySqlParameter("?ParentId", MySqlDbType.Int32,11)};
                        parameters[0].Value = model.LoginAccounts;
                        parameters[1].Value = model.LoginPassword;
                        parameters[2].Value = model.OperatorName;
                        parameters[3].Value = model.UserPowerValues;
                        parameters[4].Value = model.RoleID;
                        parameters[5].Value = model.RoleName;
                        parameters[6].Value = model.CreatePeople;
                        parameters[7].Value = model.CreateDate;
                        parameters[8].Value = model.UpdatePeople;
                        parameters[9].Value = model.UpdateDate;
                        parameters[10].Value = model.IsDelete;
                        parameters[11].Value = model.DeletePeople;
                        parameters[12].Value = model.DeleteDate;
                        parameters[13].Value = model.IsQueryWeb;
                        parameters[14].Value = model.ReliefHours;
                        parameters[15].Value = model.MerchantType;
                        parameters[16].Value = model.source_id;
                        parameters[17].Value = model.data_source;
                        parameters[18].Value = model.IsSendSAAS;
                        parameters[19].Value = model.TelPhone;
                        parameters[20].Value = model.SAASCreate_Person;
                        parameters[21].Value = model.SAASUpdate_Person;
                        parameters[22].Value = model.OperatorID;
                        parameters[23].Value = model.ParentId;
                        cmdinfo.CommandText = strSql.ToString();
                        cmdinfo.Parameters = parameters;
                        cmdinfo.EffentNextType = EffentNextType.WhenHaveContine;
                        _sqllist.Add(cmdinfo);
                    }
                }
                #region 删除

                // Delete commands remove rows outright by OperatorID rather than setting IsDelete.
                // The rows are gone, not merely hidden from GetList.
                if (_Operator_SAAS.type == "delete")
                {
                    foreach (Model.pb_operator _Operator in _Operator_SAAS.OperatorList)
                    {
                        Model.pb_operator model = _Operator;
                        CommandInfo cmdinfo = new CommandInfo();
                        StringBuilder strSql = new StringBuilder();
                        strSql.Append("delete from pb_operator ");
                        strSql.Append(" where OperatorID=?OperatorID");
                        MySqlParameter[] parameters = {
					new MySqlParameter("?OperatorID", MySqlDbType.Int32)
			};
                        // Only OperatorID is read from each model in a delete entry; its other
                        // fields are ignored.
                        parameters[0].Value = model.OperatorID;
                        cmdinfo.CommandText = strSql.ToString();
                        cmdinfo.Parameters = parameters;
                        cmdinfo.EffentNextType = EffentNextType.WhenHaveContine;
                        _sqllist.Add(cmdinfo);
                    }
                }
                #endregion
            }
            // The batch counts as a success only when ExecuteSqlTran's integer result equals the
            // number of queued commands; any other value returns false. For example, two adds and
            // one delete queue three commands, so a result of 3 returns true and a result of 2
            // returns false.
            int _resultnum = DbHelperMySQL.ExecuteSqlTran(_sqllist);
            if (_resultnum == _sqllist.Count)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// 得到最大ID
        /// </summary>
        public int GetMaxId()
        {
            // Delegates to DbHelperMySQL.GetMaxID with the OperatorID column and the pb_operator
            // table; the value is worked out there.
            return DbHelperMySQL.GetMaxID("OperatorID", "pb_operator");
        }
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(int OperatorID)
        {
            StringBuilder strSql = new StringBuilder();
            // count(1) counts matching rows whatever their IsDelete value. A soft-deleted operator
            // therefore still exists by this check, unlike in GetList.
            strSql.Append("select count(1) from pb_operator");
            strSql.Append(" where OperatorID=?OperatorID");
            MySqlParameter[] parameters = {
					new MySqlParameter("?OperatorID", MySqlDbType.Int32)			};
            parameters[0].Value = OperatorID;

            return DbHelperMySQL.Exists(strSql.ToString(), parameters);
        }


        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(Model.pb_operator model)
        {
            // OperatorID is not in the column list, so the table supplies it. TelPhone,
            // SAASCreate_Person and SAASUpdate_Person are not written by this method either.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into pb_operator(");
            strSql.Append("LoginAccounts,LoginPassword,OperatorName,UserPowerValues,RoleID,RoleName,CreatePeople,CreateDate,UpdatePeople,UpdateDate,IsDelete,DeletePeople,DeleteDate,IsQueryWeb,ReliefHours,MerchantType,source_id,data_source,IsSendSAAS,ParentId)");
            strSql.Append(" values (");
            strSql.Append("?LoginAccounts,?LoginPassword,?OperatorName,?UserPowerValues,?RoleID,?RoleName,?CreatePeople,?CreateDate,?UpdatePeople,?UpdateDate,?IsDelete,?DeletePeople,?DeleteDate,?IsQueryWeb,?ReliefHours,?MerchantType,?source_id,?data_source,?IsSendSAAS,?ParentId)");
            MySqlParameter[] parameters = {
					new MySqlParameter("?LoginAccounts", MySqlDbType.VarChar,50),
					new MySqlParameter("?LoginPassword", MySqlDbType.VarChar,50),
					new MySqlParameter("?OperatorName", MySqlDbType.VarChar,50),
					new MySqlParameter("?UserPowerValues", MySqlDbType.VarChar,500),
					new MySqlParameter("?RoleID", MySqlDbType.Int32,11),
					new MySqlParameter("?RoleName", MySqlDbType.VarChar,50),
					new MySqlParameter("?CreatePeople", MySqlDbType.Int32,11),
					new MySqlParameter("?CreateDate", MySqlDbType.DateTime),
					new MySqlParameter("?UpdatePeople", MySqlDbType.Int32,11),
					new MySqlParameter("?UpdateDate", MySqlDbType.DateTime),
					new MySqlParameter("?IsDelete", MySqlDbType.Bit),
					new MySqlParameter("?DeletePeople", MySqlDbType.Int32,11),
					new MySqlParameter("?DeleteDate", MySqlDbType.DateTime),
					new MySqlParameter("?IsQueryWeb", MySqlDbType.Bit),
					new MySqlParameter("?ReliefHours", MySqlDbType.VarChar,50),
					new MySqlParameter("?MerchantType", MySqlDbType.Int32,11),
					new MySqlParameter("?source_id", MySqlDbType.VarChar,500),
					new MySqlParameter("?data_source", MySqlDbType.Int32,11),
					new MySqlParameter("?IsSendSAAS", MySqlDbType.Bit),
                     new MySqlParameter("?ParentId",MySqlDbType.Int32,11)};
            parameters[0].Value = model.LoginAccounts;
            parameters[1].Value = model.LoginPassword;
            parameters[2].Value = model.OperatorName;
            parameters[3].Value = model.UserPowerValues;
            parameters[4].Value = model.RoleID;
            parameters[5].Value = model.RoleName;
            parameters[6].Value = model.CreatePeople;
            parameters[7].Value = model.CreateDate;
            parameters[8].Value = model.UpdatePeople;
            parameters[9].Value = model.UpdateDate;
            parameters[10].Value = model.IsDelete;
            parameters[11].Value = model.DeletePeople;
            parameters[12].Value = model.DeleteDate;
            parameters[13].Value = model.IsQueryWeb;
            parameters[14].Value = model.ReliefHours;
            parameters[15].Value = model.MerchantType;
            parameters[16].Value = model.source_id;
            parameters[17].Value = model.data_source;
            parameters[18].Value = model.IsSendSAAS;
            parameters[19].Value = model.ParentId;
            // The ExecuteSql result is returned as it is. Update and Delete in this class read
            // that same result as an affected-row count, so it is not the new OperatorID.
            return DbHelperMySQL.ExecuteSql(strSql.ToString(), parameters);
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(Model.pb_operator model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update pb_operator set ");
            // Every column except OperatorID, TelPhone and the two SAAS person columns is
            // overwritten from the model, including CreatePeople and CreateDate. The model must
            // therefore carry the stored values for any field the caller does not mean to change.
            strSql.Append("LoginAccounts=?LoginAccounts,");
            strSql.Append("LoginPassword=?LoginPassword,");
            strSql.Append("OperatorName=?OperatorName,");
            strSql.Append("UserPowerValues=?UserPowerValues,");
            strSql.Append("RoleID=?RoleID,");
            strSql.Append("RoleName=?RoleName,");
            strSql.Append("CreatePeople=?CreatePeople,");
            strSql.Append("CreateDate=?CreateDate,");
            strSql.Append("UpdatePeople=?UpdatePeople,");
            strSql.Append("UpdateDate=?UpdateDate,");
            strSql.Append("IsDelete=?IsDelete,");
            strSql.Append("DeletePeople=?DeletePeople,");
            strSql.Append("DeleteDate=?DeleteDate,");
            strSql.Append("IsQueryWeb=?IsQueryWeb,");
            strSql.Append("ReliefHours=?ReliefHours,");
            strSql.Append("MerchantType=?MerchantType,");
            strSql.Append("source_id=?source_id,");
            strSql.Append("data_source=?data_source,");
            strSql.Append("IsSendSAAS=?IsSendSAAS,");
            strSql.Append("ParentId=?ParentId");
            strSql.Append(" where OperatorID=?OperatorID");
            // ?OperatorID is at index 19 and ?ParentId at 20. The Value lines below must follow
            // these positions.
            MySqlParameter[] parameters = {
					new MySqlParameter("?LoginAccounts", MySqlDbType.VarChar,50),
					new MySqlParameter("?LoginPassword", MySqlDbType.VarChar,50),
					new MySqlParameter("?OperatorName", MySqlDbType.VarChar,50),
					new MySqlParameter("?UserPowerValues", MySqlDbType.VarChar,500),
					new MySqlParameter("?RoleID", MySqlDbType.Int32,11),
					new MySqlParameter("?RoleName", MySqlDbType.VarChar,50),
					new MySqlParameter("?CreatePeople", MySqlDbType.Int32,11),
					new MySqlParameter("?CreateDate", MySqlDbType.DateTime),
					new MySqlParameter("?UpdatePeople", MySqlDbType.Int32,11),
					new MySqlParameter("?UpdateDate", MySqlDbType.DateTime),
					new MySqlParameter("?IsDelete", MySqlDbType.Bit),
					new MySqlParameter("?DeletePeople", MySqlDbType.Int32,11),
					new MySqlParameter("?DeleteDate", MySqlDbType.DateTime),
					new MySqlParameter("?IsQueryWeb", MySqlDbType.Bit),
					new MySqlParameter("?ReliefHours", MySqlDbType.VarChar,50),
					new MySqlParameter("?MerchantType", MySqlDbType.Int32,11),
					new MySqlParameter("?source_id", MySqlDbType.VarChar,500),
					new MySqlParameter("?data_source", MySqlDbType.Int32,11),
					new MySqlParameter("?IsSendSAAS", MySqlDbType.Bit),
					new MySqlParameter("?OperatorID", MySqlDbType.Int32,11),
                    new MySqlParameter("?ParentId",MySqlDbType.Int32,11)};
            parameters[0].Value = model.LoginAccounts;
            parameters[1].Value = model.LoginPassword;
            parameters[2].Value = model.OperatorName;
            parameters[3].Value = model.UserPowerValues;
            parameters[4].Value = model.RoleID;
            parameters[5].Value = model.RoleName;
            parameters[6].Value = model.CreatePeople;
            parameters[7].Value = model.CreateDate;
            parameters[8].Value = model.UpdatePeople;
            parameters[9].Value = model.UpdateDate;
            parameters[10].Value = model.IsDelete;
            parameters[11].Value = model.DeletePeople;
            parameters[12].Value = model.DeleteDate;
            parameters[13].Value = model.IsQueryWeb;
            parameters[14].Value = model.ReliefHours;
            parameters[15].Value = model.MerchantType;
            parameters[16].Value = model.source_id;
            parameters[17].Value = model.data_source;
            parameters[18].Value = model.IsSendSAAS;
            parameters[19].Value = model.OperatorID;
            parameters[20].Value = model.ParentId;

            int rows = DbHelperMySQL.ExecuteSql(strSql.ToString(), parameters);
            // True when ExecuteSql reports at least one row. An OperatorID with no row gives
            // false.
            if (rows > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool UpdateByRoleID(Model.pb_rolegroup role)
        {
            // Sets the role's power values and name on every operator whose RoleID matches. Any
            // operator-specific UserPowerValues held by those operators are replaced.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update pb_operator set ");
            strSql.Append("UserPowerValues=?UserPowerValues,");
            strSql.Append("RoleName=?RoleName,");
            strSql.Append("UpdatePeople=?UpdatePeople,");
            strSql.Append("UpdateDate=?UpdateDate");
            strSql.Append(" where RoleID=?RoleID");
            MySqlParameter[] parameters = {                    
                    new MySqlParameter("?UserPowerValues", MySqlDbType.VarChar,500),
                    new MySqlParameter("?RoleName", MySqlDbType.VarChar,50),
					new MySqlParameter("?UpdatePeople", MySqlDbType.Int32,11),
					new MySqlParameter("?UpdateDate", MySqlDbType.DateTime),
                    new MySqlParameter("?RoleID", MySqlDbType.Int32,11)};
            // The role's RolePowerValue goes into each operator's UserPowerValues column. RoleID
            // only selects the rows and is not changed.
            parameters[0].Value = role.RolePowerValue;
            parameters[1].Value = role.RoleName;
            parameters[2].Value = role.UpdatePeople;
            parameters[3].Value = role.UpdateDate;
            parameters[4].Value = role.RoleID;

            int rows = DbHelperMySQL.ExecuteSql(strSql.ToString(), parameters);
            // True when at least one operator holds the role. A role with no operators returns
            // false even though nothing failed.
            if (rows > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(int OperatorID)
        {
            StringBuilder strSql = new StringBuilder();
            // This removes the row itself. It does not set IsDelete, which is the flag GetList
            // filters on.
            strSql.Append("delete from pb_operator ");
            strSql.Append(" where OperatorID=?OperatorID");
            MySqlParameter[] parameters = {
					new MySqlParameter("?OperatorID", MySqlDbType.Int32)			};
            parameters[0].Value = OperatorID;

            int rows = DbHelperMySQL.ExecuteSql(strSql.ToString(), parameters);
            if (rows > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// 批量删除数据
        /// </summary>
        public bool DeleteList(string OperatorIDlist)
        {
            List<string> _ids = new List<string>();
            // The input is split on commas, and each piece is trimmed of spaces and single quotes
            // and kept only if it parses as an int. For "3, '7',x" the list becomes 3 and 7, and x
            // is dropped. A null input is treated as empty.
            foreach (string _id in (OperatorIDlist ?? "").Split(','))
            {
                int _value;
                if (int.TryParse(_id.Trim().Trim('\''), out _value))
                {
                    // Re-printing the parsed int means only its digits and sign reach the SQL text
                    // built below.
                    _ids.Add(_value.ToString());
                }
            }
            // With no valid id the method returns false without sending any SQL.
            if (_ids.Count == 0)
            {
                return false;
            }
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from pb_operator ");
            // For the example above, the statement ends with "where OperatorID in (3,7)". The ids
            // are placed in the text rather than bound as parameters, and no IsDelete condition is
            // added.
            strSql.Append(" where OperatorID in (" + string.Join(",", _ids) + ")  ");
            int rows = DbHelperMySQL.ExecuteSql(strSql.ToString());
            // True when any listed row was removed, even if other ids in the list matched nothing.
            if (rows > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }


        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Model.pb_operator GetModel(int OperatorID)
        {
            StringBuilder strSql = new StringBuilder();
            // Selects the same columns that DataRowToModel reads. Unlike GetList, this query has
            // no IsDelete condition, so soft-deleted operators are returned too.
            strSql.Append("select OperatorID,LoginAccounts,LoginPassword,OperatorName,UserPowerValues,RoleID,RoleName,CreatePeople,CreateDate,UpdatePeople,UpdateDate,IsDelete,DeletePeople,DeleteDate,IsQueryWeb,ReliefHours,MerchantType,source_id,data_source,IsSendSAAS,TelPhone,SAASCreate_Person,SAASUpdate_Person,ParentId from pb_operator ");
            strSql.Append(" where OperatorID=?OperatorID");
            MySqlParameter[] parameters = {
					new MySqlParameter("?OperatorID", MySqlDbType.Int32)			};
            parameters[0].Value = OperatorID;

            Model.pb_operator model = new Model.pb_operator();
            DataSet ds = DbHelperMySQL.Query(strSql.ToString(), parameters);
            // Only the first table and its first row are used. With no matching row the method
            // returns null rather than an empty model.
            if (ds.Tables[0].Rows.Count > 0)
            {
                return DataRowToModel(ds.Tables[0].Rows[0]);
            }
            else
            {
                return null;
            }
        }


        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Model.pb_operator DataRowToModel(DataRow row)
        {
            // A null row yields a new model with every property at its default rather than null.
            Model.pb_operator model = new Model.pb_operator();
            if (row != null)
            {
                // A DBNull cell prints as an empty string, so integer and date fields are parsed
                // only when that text is non-empty. Text fields just take the printed value, so a
                // null text column becomes an empty string. A cell holding text that does not
                // parse makes int.Parse or DateTime.Parse throw.
                if (row["OperatorID"] != null && row["OperatorID"].ToString() != "")
                {
                    model.OperatorID = int.Parse(row["OperatorID"].ToString());
                }
                if (row["LoginAccounts"] != null)
                {
                    model.LoginAccounts = row["LoginAccounts"].ToString();
                }
                if (row["LoginPassword"] != null)
                {
                    model.LoginPassword = row["LoginPassword"].ToString();
                }
                if (row["OperatorName"] != null)
                {
                    model.OperatorName = row["OperatorName"].ToString();
                }
                if (row["UserPowerValues"] != null)
                {
                    model.UserPowerValues = row["UserPowerValues"].ToString();
                }
                if (row["RoleID"] != null && row["RoleID"].ToString() != "")
                {
                    model.RoleID = int.Parse(row["RoleID"].ToString());
                }
                if (row["RoleName"] != null)
                {
                    model.RoleName = row["RoleName"].ToString();
                }
                if (row["CreatePeople"] != null && row["CreatePeople"].ToString() != "")
                {
                    model.CreatePeople = int.Parse(row["CreatePeople"].ToString());
                }
                if (row["CreateDate"] != null && row["CreateDate"].ToString() != "")
                {
                    // DateTime.Parse reads the printed text under the current culture's rules, so
                    // the date is rebuilt from its string form rather than taken directly from the
                    // cell.
                    model.CreateDate = DateTime.Parse(row["CreateDate"].ToString());
                }
                if (row["UpdatePeople"] != null && row["UpdatePeople"].ToString() != "")
                {
                    model.UpdatePeople = int.Parse(row["UpdatePeople"].ToString());
                }
                if (row["UpdateDate"] != null && row["UpdateDate"].ToString() != "")
                {
                    model.UpdateDate = DateTime.Parse(row["UpdateDate"].ToString());
                }
                if (row["IsDelete"] != null && row["IsDelete"].ToString() != "")
                {
                    // Bit and boolean columns may print as "1" or as "True". Either form gives
                    // true (the word is compared without case), and any other non-empty text gives
                    // false. An empty value leaves the property at its default.
                    if ((row["IsDelete"].ToString() == "1") || (row["IsDelete"].ToString().ToLower() == "true"))
                    {
                        model.IsDelete = true;
                    }
                    else
                    {
                        model.IsDelete = false;
                    }
                }
                if (row["DeletePeople"] != null && row["DeletePeople"].ToString() != "")
                {
                    model.DeletePeople = int.Parse(row["DeletePeople"].ToString());
                }
                if (row["DeleteDate"] != null && row["DeleteDate"].ToString() != "")
                {
                    model.DeleteDate = DateTime.Parse(row["DeleteDate"].ToString());
                }
                if (row["IsQueryWeb"] != null && row["IsQueryWeb"].ToString() != "")
                {
                    if ((row["IsQueryWeb"].ToString() == "1") || (row["IsQueryWeb"].ToString().ToLower() == "true"))
                    {
                        model.IsQueryWeb = true;
                    }
                    else
                    {
                        model.IsQueryWeb = false;
                    }
                }
                if (row["ReliefHours"] != null)
                {
                    model.ReliefHours = row["ReliefHours"].ToString();
                }
                if (row["MerchantType"] != null && row["MerchantType"].ToString() != "")
                {
                    model.MerchantType = int.Parse(row["MerchantType"].ToString());
                }
                if (row["source_id"] != null)
                {
                    model.source_id = row["source_id"].ToString();
                }
                if (row["data_source"] != null && row["data_source"].ToString() != "")
                {
                    model.data_source = int.Parse(row["data_source"].ToString());
                }
                if (row["IsSendSAAS"] != null && row["IsSendSAAS"].ToString() != "")
                {
                    if ((row["IsSendSAAS"].ToString() == "1") || (row["IsSendSAAS"].ToString().ToLower() == "true"))
                    {
                        model.IsSendSAAS = true;
                    }
                    else
                    {
                        model.IsSendSAAS = false;
                    }
                }
                // Indexing a DataRow by a column name its table lacks throws, so these three
                // columns are read inside try blocks. A row from a table without them gets an
                // empty string instead. ParentId below has no such guard.
                try
                {
                    if (row["TelPhone"] != null)
                    {
                        model.TelPhone = row["TelPhone"].ToString();
                    }
                }
                catch
                {
                    model.TelPhone = "";
                }
                try
                {
                    if (row["SAASCreate_Person"] != null)
                    {
                        model.SAASCreate_Person = row["SAASCreate_Person"].ToString();
                    }
                }
                catch
                {
                    model.SAASCreate_Person = "";
                }
                try
                {
                    if (row["SAASUpdate_Person"] != null)
                    {
                        model.SAASUpdate_Person = row["SAASUpdate_Person"].ToString();
                    }
                }
                catch
                {
                    model.SAASUpdate_Person = "";
                }
                if (row["ParentId"] != null && row["ParentId"].ToString() != "")
                {
                    model.ParentId = int.Parse(row["ParentId"].ToString());
                }
            }
            // Fields whose cells were empty keep the defaults the new model started with.
            return model;
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            // Every result passes through the IsDelete filter below. Rows with IsDelete set to 1
            // never appear, while 0 and NULL both count as not deleted.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select OperatorID,LoginAccounts,LoginPassword,OperatorName,UserPowerValues,RoleID,RoleName,CreatePeople,CreateDate,UpdatePeople,UpdateDate,IsDelete,DeletePeople,DeleteDate,IsQueryWeb,ReliefHours,MerchantType,source_id,data_source,IsSendSAAS,TelPhone,SAASCreate_Person,SAASUpdate_Person,ParentId ");
            strSql.Append(" FROM pb_operator ");
            // strWhere must not be null, since Trim is called on it. An empty or blank string
            // selects all non-deleted rows.
            if (strWhere.Trim() != "")
            {
                // The caller's text is inserted verbatim, inside parentheses so that an OR in it
                // cannot get round the IsDelete test. For example, "RoleID=2 or RoleID=3" becomes
                // "where (RoleID=2 or RoleID=3) and (IsDelete = 0 or IsDelete is NUll)".
                strSql.Append(" where (" + strWhere + ")");
                strSql.Append(" and (IsDelete = 0 or IsDelete is NUll)");
            }
            else
            {
                // Without a caller filter the IsDelete test stands alone, so no parentheses are
                // needed around it.
                strSql.Append(" where IsDelete = 0 or IsDelete is NUll");
            }
            // The finished text runs through DbHelperMySQL.Query with no bound parameters, so
            // whatever filter the caller built must already be complete SQL.
            return DbHelperMySQL.Query(strSql.ToString());
        }
        #endregion  BasicMethod
    }
}
