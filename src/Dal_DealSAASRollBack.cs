/*
 * Turns batches of add, update and delete requests, each tagged with a type string, into
 * parameterized MySQL commands. The tables written are role groups, operators, charge rules,
 * timing rules, system parameters, long-rule child types and the car-code white list. Each of the
 * three public methods walks its input lists in a fixed order, builds one CommandInfo per model
 * row into a fresh local list, and then passes that whole list to DbHelperMySQL.ExecuteSqlTran in
 * a single call. A method returns true only when the count the helper returns equals the number of
 * queued commands. No state is kept between calls: every list, builder and parameter array is
 * local to one call.
 */
using System;
using System.Text;
using MySql.Data.MySqlClient;
using DormeVo.IDAL;
using DormeVo.DBUtility;
using System.Collections.Generic;
using DormeVo.Model;
namespace DormeVo.MySQLDAL
{
    /// <summary>
    /// 数据访问类:DealRollBack
    /// </summary>
    public class Dal_DealSAASRollBack : IDal_DealSAASRollBack
    {
        #region  BasicMethod
            /// <summary>
            /// 处理用户与角色组回滚
            /// </summary>
            /// <param name="Operator_list"></param>
            /// <param name="roleGroup_list"></param>
            /// <returns></returns>
            public bool DealOPBySAAS(List<Operator_SAAS> Operator_list,List<RoleGroup_SAAS> roleGroup_list )
            {
                // Holds every command this call queues. Nothing is sent until the single
                // ExecuteSqlTran call at the end, so role-group and operator changes travel
                // together in one batch. An input made only of unknown type strings or empty inner
                // lists leaves this list empty, and the final check then compares the helper's
                // result against 0.
                List<CommandInfo> sqlList = new List<CommandInfo>();
#region 处理RoleGroup
                // Role groups are queued before operators, so in the final list every pb_rolegroup
                // command comes before every pb_operator command, whatever order the caller used.
                // A null roleGroup_list makes this foreach throw before anything is queued. A null
                // roleGroupList inside an "add", "update" or "delete" entry throws the same way.
                foreach (RoleGroup_SAAS roleGroup in roleGroup_list)
                {
                    // The type test is an exact, case-sensitive string comparison. Only "add",
                    // "update" and "delete" select a branch. Any other value, including "Add", "
                    // add" or null, adds no command and raises no error, so a misspelt type
                    // silently drops all the rows in that entry.
                    if (roleGroup.type == "add")
                    {
                        foreach (DormeVo.Model.pb_rolegroup model in roleGroup.roleGroupList)
                        {
        
        // Each model row gets its own CommandInfo, StringBuilder and parameter array. No parameter
        // object is shared between queued commands, so assigning values for a later row cannot
        // change a command already in the list.
        CommandInfo cmdInfo = new CommandInfo();
        StringBuilder strSql=new StringBuilder();
        strSql.Append("insert into pb_rolegroup(");
        // RoleID is written from the model rather than left to the table, so the added row keeps
        // the identifier the model carries. The update and delete branches below match rows on
        // that same RoleID.
        strSql.Append("RoleID,RoleName,RolePowerValue,CreatePeople,CreateDate,UpdatePeople,UpdateDate,IsDelete,DeletePeople,DeleteDate,source_id,data_source,IsSendSAAS,SAASCode)");
        strSql.Append(" values (");
        strSql.Append("?RoleID,?RoleName,?RolePowerValue,?CreatePeople,?CreateDate,?UpdatePeople,?UpdateDate,?IsDelete,?DeletePeople,?DeleteDate,?source_id,?data_source,?IsSendSAAS,?SAASCode)");
        // Fourteen parameters, one for each column named above, declared in the same order. The
        // ?name form is the placeholder style used by the MySQL connector, and every placeholder
        // in the SQL text needs a parameter of the same name in this array.
        MySqlParameter[] parameters = {
					new MySqlParameter("?RoleID", MySqlDbType.Int32,11),
					new MySqlParameter("?RoleName", MySqlDbType.VarChar,100),
					new MySqlParameter("?RolePowerValue", MySqlDbType.VarChar,200),
					new MySqlParameter("?CreatePeople", MySqlDbType.Int32,11),
					new MySqlParameter("?CreateDate", MySqlDbType.DateTime),
					new MySqlParameter("?UpdatePeople", MySqlDbType.Int32,11),
					new MySqlParameter("?UpdateDate", MySqlDbType.DateTime),
					new MySqlParameter("?IsDelete", MySqlDbType.Bit),
					new MySqlParameter("?DeletePeople", MySqlDbType.Int32,11),
					new MySqlParameter("?DeleteDate", MySqlDbType.DateTime),
                    new MySqlParameter("?source_id", MySqlDbType.VarChar,500),
                    new MySqlParameter("?data_source", MySqlDbType.Int32,11),
                    new MySqlParameter("?IsSendSAAS", MySqlDbType.Bit),
                    new MySqlParameter("?SAASCode", MySqlDbType.Int32,11)};
        // Values are assigned by array index, so this block must stay in step with the array
        // above: index 0 is ?RoleID and index 13 is ?SAASCode. Inserting a new parameter in the
        // middle of the array shifts every later index, and each later assignment would then have
        // to move with it.
        parameters[0].Value = model.RoleID;
        parameters[1].Value = model.RoleName;
        parameters[2].Value = model.RolePowerValue;
        parameters[3].Value = model.CreatePeople;
        parameters[4].Value = model.CreateDate;
        parameters[5].Value = model.UpdatePeople;
        parameters[6].Value = model.UpdateDate;
        parameters[7].Value = model.IsDelete;
        parameters[8].Value = model.DeletePeople;
        parameters[9].Value = model.DeleteDate;
        parameters[10].Value = model.source_id;
        parameters[11].Value = model.data_source;
        parameters[12].Value = model.IsSendSAAS;
        parameters[13].Value = model.SAASCode;
        cmdInfo.CommandText = strSql.ToString();
        cmdInfo.Parameters = parameters;
        // Every command in all three methods is queued with the same EffentNextType value,
        // WhenHaveContine. How the helper acts on that value is decided in DBUtility, not here.
        cmdInfo.EffentNextType = EffentNextType.WhenHaveContine;
        sqlList.Add(cmdInfo);
       }
       
   }
   else if (roleGroup.type == "update")
   {
       foreach (DormeVo.Model.pb_rolegroup model in roleGroup.roleGroupList)
       {
       
        CommandInfo cmdInfo = new CommandInfo();
        StringBuilder strSql=new StringBuilder();
        // Rewrites every column of the matched row from the model, including CreatePeople and
        // CreateDate, so the model must carry the full row. Whatever each property holds replaces
        // the stored value. Rows are matched on RoleID; a RoleID that matches no row changes
        // nothing and is not an error in SQL.
        strSql.Append("update pb_rolegroup set ");
        strSql.Append("RoleName=?RoleName,");
        strSql.Append("RolePowerValue=?RolePowerValue,");
        strSql.Append("CreatePeople=?CreatePeople,");
        strSql.Append("CreateDate=?CreateDate,");
        strSql.Append("UpdatePeople=?UpdatePeople,");
        strSql.Append("UpdateDate=?UpdateDate,");
        strSql.Append("IsDelete=?IsDelete,");
        strSql.Append("DeletePeople=?DeletePeople,");
        strSql.Append("DeleteDate=?DeleteDate,");
        strSql.Append("source_id=?source_id,");
        strSql.Append("data_source=?data_source,");
        strSql.Append("IsSendSAAS=?IsSendSAAS,");
        strSql.Append("SAASCode=?SAASCode");
        strSql.Append(" where RoleID=?RoleID");
        // ?RoleID comes last in this array because it only feeds the where clause. The assignments
        // below follow the same order, with RoleID at index 13.
        MySqlParameter[] parameters = {
					new MySqlParameter("?RoleName", MySqlDbType.VarChar,100),
					new MySqlParameter("?RolePowerValue", MySqlDbType.VarChar,500),
					new MySqlParameter("?CreatePeople", MySqlDbType.Int32,11),
					new MySqlParameter("?CreateDate", MySqlDbType.DateTime),
					new MySqlParameter("?UpdatePeople", MySqlDbType.Int32,11),
					new MySqlParameter("?UpdateDate", MySqlDbType.DateTime),
					new MySqlParameter("?IsDelete", MySqlDbType.Bit),
					new MySqlParameter("?DeletePeople", MySqlDbType.Int32,11),
					new MySqlParameter("?DeleteDate", MySqlDbType.DateTime),
                    new MySqlParameter("?source_id", MySqlDbType.VarChar,500),
                    new MySqlParameter("?data_source", MySqlDbType.Int32,11),
                    new MySqlParameter("?IsSendSAAS", MySqlDbType.Bit),
                    new MySqlParameter("?SAASCode", MySqlDbType.Int32,11),
					new MySqlParameter("?RoleID", MySqlDbType.Int32,11)};
        // Index 0 is now RoleName, not RoleID as in the insert branch, because the array order
        // here differs; each index must match this branch's own array.
        parameters[0].Value = model.RoleName;
        parameters[1].Value = model.RolePowerValue;
        parameters[2].Value = model.CreatePeople;
        parameters[3].Value = model.CreateDate;
        parameters[4].Value = model.UpdatePeople;
        parameters[5].Value = model.UpdateDate;
        parameters[6].Value = model.IsDelete;
        parameters[7].Value = model.DeletePeople;
        parameters[8].Value = model.DeleteDate;
        parameters[9].Value = model.source_id;
        parameters[10].Value = model.data_source;
        parameters[11].Value = model.IsSendSAAS;
        parameters[12].Value = model.SAASCode;
        parameters[13].Value = model.RoleID;
        cmdInfo.CommandText = strSql.ToString();
        cmdInfo.Parameters = parameters;
        cmdInfo.EffentNextType = EffentNextType.WhenHaveContine;
        sqlList.Add(cmdInfo);
       }
       
   }
   else if (roleGroup.type == "delete")
   {
       foreach (DormeVo.Model.pb_rolegroup model in roleGroup.roleGroupList)
       {
       
        CommandInfo cmdInfo = new CommandInfo();
        StringBuilder strSql=new StringBuilder();
        // A role group delete keeps the row in pb_rolegroup. It only rewrites IsDelete,
        // DeletePeople and DeleteDate from the model and leaves every other column untouched. The
        // three values come straight from the model, so the caller decides what the flag and
        // delete fields are set to.
        strSql.Append(" update pb_rolegroup set ");
        strSql.Append(" IsDelete=?IsDelete,");
        strSql.Append(" DeletePeople=?DeletePeople,");
        strSql.Append(" DeleteDate=?DeleteDate ");
        strSql.Append(" where RoleID=?RoleID");
        MySqlParameter[] parameters = {
					new MySqlParameter("?IsDelete", MySqlDbType.Bit),
					new MySqlParameter("?DeletePeople", MySqlDbType.Int32,11),
					new MySqlParameter("?DeleteDate", MySqlDbType.DateTime),
					new MySqlParameter("?RoleID", MySqlDbType.Int32)};
        // Four values in array order, with RoleID last at index 3 for the where clause.
        parameters[0].Value = model.IsDelete;
        parameters[1].Value = model.DeletePeople;
        parameters[2].Value = model.DeleteDate;
        parameters[3].Value = model.RoleID;
        cmdInfo.CommandText = strSql.ToString();
        cmdInfo.Parameters = parameters;
        cmdInfo.EffentNextType = EffentNextType.WhenHaveContine;
        sqlList.Add(cmdInfo);
       }
       
   }
    
}
#endregion 处理RoleGroup
#region 处理Operator　　
// Operators are queued after all role groups. An operator whose RoleID refers to a role group
// added in this same call therefore comes later in the list than that role group's insert. A null
// Operator_list throws here, after the role-group commands have been built but before anything is
// sent.
foreach (Operator_SAAS op in Operator_list)
{
    // Same exact-match dispatch on the type string as for role groups; unrecognised types queue
    // nothing.
    if (op.type == "add")
    {
        foreach (DormeVo.Model.pb_operator model in op.OperatorList)
        {
        
        CommandInfo cmdInfo = new CommandInfo();
        StringBuilder strSql=new StringBuilder();
        strSql.Append("insert into pb_operator(");
        // Unlike the role group insert, this column list has no OperatorID. The new row's
        // identifier comes from the table, and the model's OperatorID is not read on this path.
        // Twenty-two columns are written, each paired with one parameter below.
        strSql.Append("LoginAccounts,LoginPassword,OperatorName,UserPowerValues,RoleID,RoleName,CreatePeople,CreateDate,UpdatePeople,UpdateDate,IsDelete,DeletePeople,DeleteDate,IsQueryWeb,ReliefHours,MerchantType,source_id,data_source,IsSendSAAS,TelPhone,SAASCreate_Person,SAASUpdate_Person)");
        strSql.Append(" values (");
        strSql.Append("?LoginAccounts,?LoginPassword,?OperatorName,?UserPowerValues,?RoleID,?RoleName,?CreatePeople,?CreateDate,?UpdatePeople,?UpdateDate,?IsDelete,?DeletePeople,?DeleteDate,?IsQueryWeb,?ReliefHours,?MerchantType,?source_id,?data_source,?IsSendSAAS,?TelPhone,?SAASCreate_Person,?SAASUpdate_Person)");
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
                    new MySqlParameter("?IsSendSAAS", MySqlDbType.Bit) ,
                    new MySqlParameter("?TelPhone",MySqlDbType.VarChar,500),
                    new MySqlParameter("?SAASCreate_Person",MySqlDbType.VarChar,500),
                    new MySqlParameter("?SAASUpdate_Person",MySqlDbType.VarChar,500)};
        // Indexes 0 to 21 follow the array order. For example, index 4 carries RoleID, index 15
        // carries MerchantType and index 18 carries IsSendSAAS. Each value is passed to the
        // connector as the model holds it; this method does not convert or check any of them.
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
        cmdInfo.CommandText = strSql.ToString();
        cmdInfo.Parameters = parameters;
        cmdInfo.EffentNextType = EffentNextType.WhenHaveContine;
        sqlList.Add(cmdInfo);
       }
       
   }
   else if (op.type == "update")
   {
       foreach (DormeVo.Model.pb_operator model in op.OperatorList)
       {
       
        CommandInfo cmdInfo = new CommandInfo();
        StringBuilder strSql=new StringBuilder();
        // Rewrites every operator column from the model, including LoginAccounts and
        // LoginPassword, and matches the row on OperatorID. An OperatorID that matches no row
        // updates nothing, and no error is raised.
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
        strSql.Append("SAASUpdate_Person=?SAASUpdate_Person");
        strSql.Append(" where OperatorID=?OperatorID");
        // Twenty-three parameters: the twenty-two set columns in the same order as the SQL text,
        // then ?OperatorID for the where clause.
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
                    new MySqlParameter("?TelPhone",MySqlDbType.VarChar,500),
                    new MySqlParameter("?SAASCreate_Person",MySqlDbType.VarChar,500),
                    new MySqlParameter("?SAASUpdate_Person",MySqlDbType.VarChar,500),
					new MySqlParameter("?OperatorID", MySqlDbType.Int32,11)};
        // The first twenty-two assignments match the insert branch index for index. OperatorID is
        // added at index 22 for the where clause.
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
        cmdInfo.CommandText = strSql.ToString();
        cmdInfo.Parameters = parameters;
        cmdInfo.EffentNextType = EffentNextType.WhenHaveContine;
        sqlList.Add(cmdInfo);
       }
       
   }
   else if (op.type == "delete")
   {
       foreach (DormeVo.Model.pb_operator model in op.OperatorList)
       {
       
        CommandInfo cmdInfo = new CommandInfo();
        StringBuilder strSql=new StringBuilder();
        // Soft delete, as for role groups: only IsDelete, DeletePeople and DeleteDate change, and
        // the row stays in pb_operator.
        strSql.Append(" update pb_operator set ");
        strSql.Append(" IsDelete=?IsDelete,");
        strSql.Append(" DeletePeople=?DeletePeople,");
        strSql.Append(" DeleteDate=?DeleteDate ");
        strSql.Append(" where OperatorID=?OperatorID");
        MySqlParameter[] parameters = {
					new MySqlParameter("?IsDelete", MySqlDbType.Bit),
					new MySqlParameter("?DeletePeople", MySqlDbType.Int32,11),
					new MySqlParameter("?DeleteDate", MySqlDbType.DateTime),
					new MySqlParameter("?OperatorID", MySqlDbType.Int32)};
        // OperatorID, at index 3, is the only key used; it must identify an existing row, or
        // nothing changes.
        parameters[0].Value = model.IsDelete;
        parameters[1].Value = model.DeletePeople;
        parameters[2].Value = model.DeleteDate;
        parameters[3].Value = model.OperatorID;
        cmdInfo.CommandText = strSql.ToString();
        cmdInfo.Parameters = parameters;
        cmdInfo.EffentNextType = EffentNextType.WhenHaveContine;
        sqlList.Add(cmdInfo);
       }
       
   }
    
}

#endregion 处理Operator


                // All queued commands go to the helper in one list. The method returns true only
                // when the helper's count equals the queue length. For example, one "add"
                // role-group entry with two models plus one "update" operator entry with three
                // models queues five commands, and only a return of 5 gives true.
                int iResult =DbHelperMySQL.ExecuteSqlTran(sqlList);
                if (iResult==sqlList.Count)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            /// <summary>
            /// 处理基本信息
            /// </summary>
            /// <param name="ChargeRule_list"></param>
            /// <param name="TimingChargeRule_list"></param>
            /// <param name="WeekChargeRule_list"></param>
            /// <param name="SysParam_List"></param>
            /// <param name="LongRuleChildType_List"></param>
            /// <returns></returns>
            public bool DealChargeRuleBySAAS(List<ChargeRule_SAAS> ChargeRule_list, List<TimingChargeRule_SAAS> TimingChargeRule_list, List<ChargeRule_SAAS> WeekChargeRule_list, List<SysParam_SAAS> SysParam_List, List<LongRuleChildType_SAAS> LongRuleChildType_List)
            {
                // A fresh queue for this call, filled from five input lists in a fixed order:
                // charge rules, timing rules, week charge rules, system parameters, then long-rule
                // child types. Every list must be non-null, even one the caller has nothing for,
                // or its foreach throws.
                List<CommandInfo> sqlList = new List<CommandInfo>();
#region 处理收费规则
foreach (ChargeRule_SAAS charge in ChargeRule_list)
{
    
    // Charge rule entries accept "add", "update" and "delete". Any other type string queues
    // nothing.
    if (charge.type == "add")
    {
        foreach (DormeVo.Model.tc_chargerule model in charge.chargeRuleList) 
        {
        CommandInfo cmdInfo = new CommandInfo();
        StringBuilder strSql=new StringBuilder();
        strSql.Append("insert into tc_chargerule(");
        // ChargeRuleID is supplied from the model, so an added rule keeps the identifier that the
        // update and delete branches, and the week section, match on. Twenty columns are written.
        strSql.Append("ChargeRuleID,ChargeRuleName,UserType,ChargeNo,ChildRuleID,AllFilesName,PageName,ChargeRuleDescribe,CreatePeople,CreateDate,UpdatePeople,UpdateDate,IsDelete,DeletePeople,DeleteDate,IsFixed,ParkingType,UserChargeType,IsUpload,IsSendSAAS)");
        strSql.Append(" values (");
        strSql.Append("?ChargeRuleID, ?ChargeRuleName,?UserType,?ChargeNo,?ChildRuleID,?AllFilesName,?PageName,?ChargeRuleDescribe,?CreatePeople,?CreateDate,?UpdatePeople,?UpdateDate,?IsDelete,?DeletePeople,?DeleteDate,?IsFixed,?ParkingType,?UserChargeType,?IsUpload,?IsSendSAAS)");
        MySqlParameter[] parameters = {
					new MySqlParameter("?ChargeRuleID", MySqlDbType.Int32,11),
					new MySqlParameter("?ChargeRuleName", MySqlDbType.VarChar,100),
					new MySqlParameter("?UserType", MySqlDbType.Int32,11),
					new MySqlParameter("?ChargeNo", MySqlDbType.Int32,11),
					new MySqlParameter("?ChildRuleID", MySqlDbType.Int32,11),
					new MySqlParameter("?AllFilesName", MySqlDbType.VarChar,2000),
					new MySqlParameter("?PageName", MySqlDbType.VarChar,100),
					new MySqlParameter("?ChargeRuleDescribe", MySqlDbType.VarChar,2000),
					new MySqlParameter("?CreatePeople", MySqlDbType.Int32,1),
					new MySqlParameter("?CreateDate", MySqlDbType.DateTime),
					new MySqlParameter("?UpdatePeople", MySqlDbType.Int32,1),
					new MySqlParameter("?UpdateDate", MySqlDbType.DateTime),
					new MySqlParameter("?IsDelete", MySqlDbType.Bit),
					new MySqlParameter("?DeletePeople", MySqlDbType.Int32,1),
					new MySqlParameter("?DeleteDate", MySqlDbType.DateTime),
					new MySqlParameter("?IsFixed", MySqlDbType.Bit),
					new MySqlParameter("?ParkingType", MySqlDbType.Int32,11),
					new MySqlParameter("?UserChargeType", MySqlDbType.Int32,11),
					new MySqlParameter("?IsUpload", MySqlDbType.Bit),
                    new MySqlParameter("?IsSendSAAS", MySqlDbType.Bit) 
		};
        // Index order matches the insert column list, from ChargeRuleID at 0 to IsSendSAAS at 19.
        parameters[0].Value = model.ChargeRuleID;
        parameters[1].Value = model.ChargeRuleName;
        parameters[2].Value = model.UserType;
        parameters[3].Value = model.ChargeNo;
        parameters[4].Value = model.ChildRuleID;
        parameters[5].Value = model.AllFilesName;
        parameters[6].Value = model.PageName;
        parameters[7].Value = model.ChargeRuleDescribe;
        parameters[8].Value = model.CreatePeople;
        parameters[9].Value = model.CreateDate;
        parameters[10].Value = model.UpdatePeople;
        parameters[11].Value = model.UpdateDate;
        parameters[12].Value = model.IsDelete;
        parameters[13].Value = model.DeletePeople;
        parameters[14].Value = model.DeleteDate;
        parameters[15].Value = model.IsFixed;
        parameters[16].Value = model.ParkingType;
        parameters[17].Value = model.UserChargeType;
        parameters[18].Value = model.IsUpload;
        parameters[19].Value = model.IsSendSAAS;
        cmdInfo.CommandText = strSql.ToString();
        cmdInfo.Parameters = parameters;
        cmdInfo.EffentNextType = EffentNextType.WhenHaveContine;
        sqlList.Add(cmdInfo);
       }
       
   }
   else if (charge.type == "update")
   {
       foreach (DormeVo.Model.tc_chargerule model in charge.chargeRuleList) 
        {

        CommandInfo cmdInfo = new CommandInfo();
        StringBuilder strSql=new StringBuilder();
        // Full-row update keyed on ChargeRuleID. In the SQL text, IsUpload comes before
        // UserChargeType, and the parameter array below uses a different order again.
        strSql.Append("update tc_chargerule set ");
        strSql.Append("ChargeRuleName=?ChargeRuleName,");
        strSql.Append("UserType=?UserType,");
        strSql.Append("ChargeNo=?ChargeNo,");
        strSql.Append("ChildRuleID=?ChildRuleID,");
        strSql.Append("AllFilesName=?AllFilesName,");
        strSql.Append("PageName=?PageName,");
        strSql.Append("ChargeRuleDescribe=?ChargeRuleDescribe,");
        strSql.Append("CreatePeople=?CreatePeople,");
        strSql.Append("CreateDate=?CreateDate,");
        strSql.Append("UpdatePeople=?UpdatePeople,");
        strSql.Append("UpdateDate=?UpdateDate,");
        strSql.Append("IsDelete=?IsDelete,");
        strSql.Append("DeletePeople=?DeletePeople,");
        strSql.Append("DeleteDate=?DeleteDate,");
        strSql.Append("IsFixed=?IsFixed,");
        strSql.Append("ParkingType=?ParkingType,");
        strSql.Append("IsUpload=?IsUpload,");
        strSql.Append("UserChargeType=?UserChargeType, ");
        strSql.Append("IsSendSAAS=?IsSendSAAS ");
        strSql.Append(" where ChargeRuleID=?ChargeRuleID");
        // In this array, ?ChargeRuleID sits at index 14, in the middle, and IsFixed and IsUpload
        // come before ParkingType. MySql.Data matches placeholders to parameters by name, so the
        // array order need not follow the SQL text. What must stay aligned is each index and its
        // assignment below, for example index 14 with model.ChargeRuleID.
        MySqlParameter[] parameters = {
					new MySqlParameter("?ChargeRuleName", MySqlDbType.VarChar,100),
					new MySqlParameter("?UserType", MySqlDbType.Int32,11),
					new MySqlParameter("?ChargeNo", MySqlDbType.Int32,11),
					new MySqlParameter("?ChildRuleID", MySqlDbType.Int32,11),
					new MySqlParameter("?AllFilesName", MySqlDbType.VarChar,2000),
					new MySqlParameter("?PageName", MySqlDbType.VarChar,100),
					new MySqlParameter("?ChargeRuleDescribe", MySqlDbType.VarChar,2000),
					new MySqlParameter("?CreatePeople", MySqlDbType.Int32,11),
					new MySqlParameter("?CreateDate", MySqlDbType.DateTime),
					new MySqlParameter("?UpdatePeople", MySqlDbType.Int32,1),
					new MySqlParameter("?UpdateDate", MySqlDbType.DateTime),
					new MySqlParameter("?IsDelete", MySqlDbType.Bit),
					new MySqlParameter("?DeletePeople", MySqlDbType.Int32,1),
					new MySqlParameter("?DeleteDate", MySqlDbType.DateTime),
					new MySqlParameter("?ChargeRuleID", MySqlDbType.Int32,1),
					new MySqlParameter("?IsFixed", MySqlDbType.Bit),
					new MySqlParameter("?IsUpload", MySqlDbType.Bit),
					new MySqlParameter("?ParkingType", MySqlDbType.Int32,11),
					new MySqlParameter("?UserChargeType", MySqlDbType.Int32,11),
                    new MySqlParameter("?IsSendSAAS", MySqlDbType.Bit) 
		};
        // These assignments follow this branch's own array, so index 14 is ChargeRuleID and index
        // 16 is IsUpload. The indexes are not the same as in the insert branch above.
        parameters[0].Value = model.ChargeRuleName;
        parameters[1].Value = model.UserType;
        parameters[2].Value = model.ChargeNo;
        parameters[3].Value = model.ChildRuleID;
        parameters[4].Value = model.AllFilesName;
        parameters[5].Value = model.PageName;
        parameters[6].Value = model.ChargeRuleDescribe;
        parameters[7].Value = model.CreatePeople;
        parameters[8].Value = model.CreateDate;
        parameters[9].Value = model.UpdatePeople;
        parameters[10].Value = model.UpdateDate;
        parameters[11].Value = model.IsDelete;
        parameters[12].Value = model.DeletePeople;
        parameters[13].Value = model.DeleteDate;
        parameters[14].Value = model.ChargeRuleID;
        parameters[15].Value = model.IsFixed;
        parameters[16].Value = model.IsUpload;
        parameters[17].Value = model.ParkingType;
        parameters[18].Value = model.UserChargeType;
        parameters[19].Value = model.IsSendSAAS;
        cmdInfo.CommandText = strSql.ToString();
        cmdInfo.Parameters = parameters;
        cmdInfo.EffentNextType = EffentNextType.WhenHaveContine;
        sqlList.Add(cmdInfo);
       }
       
   }
   else if (charge.type == "delete")
   {
       foreach (DormeVo.Model.tc_chargerule model in charge.chargeRuleList) 
        {

        CommandInfo cmdInfo = new CommandInfo();
        StringBuilder strSql=new StringBuilder();
        // Unlike role groups and operators, a charge rule delete removes the row outright instead
        // of flagging it. The where clause uses only ChargeRuleID.
        strSql.Append("delete from tc_chargerule ");
        strSql.Append(" where ChargeRuleID=?ChargeRuleID");
        MySqlParameter[] parameters = {
					new MySqlParameter("?ChargeRuleID", MySqlDbType.Int32)			};
        // Only ChargeRuleID is read from the model; every other property is ignored on this path.
        parameters[0].Value = model.ChargeRuleID;

        cmdInfo.CommandText = strSql.ToString();
        cmdInfo.Parameters = parameters;
        cmdInfo.EffentNextType = EffentNextType.WhenHaveContine;
        sqlList.Add(cmdInfo);
       }
       
   }
    
}

#endregion 处理收费规则
#region 处理时段规则　　
// Timing rule commands are queued after every charge rule command.
foreach (TimingChargeRule_SAAS tc in TimingChargeRule_list)
{
    if (tc.type == "add")
    {
        // timingChargeruleList must be non-null for any entry whose type matches a branch.
        foreach (tc_timingchargerule model in tc.timingChargeruleList)
        {
        
        CommandInfo cmdInfo = new CommandInfo();
        StringBuilder strSql=new StringBuilder();
        strSql.Append("insert into tc_timingchargerule(");
        // No Recordid column is written, so the new row gets its identifier from the table. The
        // update and delete branches below match on Recordid, so a later change to this row needs
        // the value the table assigned.
        strSql.Append("TimeingRule,RuleType,TimingStartTime,CreateTime,rec1,rec2,rec3)");
        strSql.Append(" values (");
        strSql.Append("?TimeingRule,?RuleType,?TimingStartTime,?CreateTime,?rec1,?rec2,?rec3)");
        // Seven parameters in column order. rec2 is the only integer among the three rec fields;
        // rec1 and rec3 are strings of different declared sizes.
        MySqlParameter[] parameters = {
					new MySqlParameter("?TimeingRule", MySqlDbType.VarChar,5000),
					new MySqlParameter("?RuleType", MySqlDbType.VarChar,100),
					new MySqlParameter("?TimingStartTime", MySqlDbType.DateTime),
					new MySqlParameter("?CreateTime", MySqlDbType.DateTime),
					new MySqlParameter("?rec1", MySqlDbType.VarChar,2000),
					new MySqlParameter("?rec2", MySqlDbType.Int32,11),
					new MySqlParameter("?rec3", MySqlDbType.VarChar,100)};
        parameters[0].Value = model.TimeingRule;
        parameters[1].Value = model.RuleType;
        parameters[2].Value = model.TimingStartTime;
        parameters[3].Value = model.CreateTime;
        parameters[4].Value = model.rec1;
        parameters[5].Value = model.rec2;
        parameters[6].Value = model.rec3;
        cmdInfo.CommandText = strSql.ToString();
        cmdInfo.Parameters = parameters;
        cmdInfo.EffentNextType = EffentNextType.WhenHaveContine;
        sqlList.Add(cmdInfo);
       }
       
   }
   else if (tc.type == "update")
   {
       foreach (tc_timingchargerule model in tc.timingChargeruleList)
       {
       
        CommandInfo cmdInfo = new CommandInfo();
        StringBuilder strSql=new StringBuilder();
        strSql.Append("update tc_timingchargerule set ");
        strSql.Append("TimeingRule=?TimeingRule,");
        strSql.Append("RuleType=?RuleType,");
        strSql.Append("TimingStartTime=?TimingStartTime,");
        strSql.Append("CreateTime=?CreateTime,");
        strSql.Append("rec1=?rec1,");
        strSql.Append("rec2=?rec2,");
        strSql.Append("rec3=?rec3");
        // Rows are matched on Recordid, which is the one model field this branch uses that the add
        // branch does not write.
        strSql.Append(" where Recordid=?Recordid");
        MySqlParameter[] parameters = {
					new MySqlParameter("?TimeingRule", MySqlDbType.VarChar,5000),
					new MySqlParameter("?RuleType", MySqlDbType.VarChar,100),
					new MySqlParameter("?TimingStartTime", MySqlDbType.DateTime),
					new MySqlParameter("?CreateTime", MySqlDbType.DateTime),
					new MySqlParameter("?rec1", MySqlDbType.VarChar,2000),
					new MySqlParameter("?rec2", MySqlDbType.Int32,11),
					new MySqlParameter("?rec3", MySqlDbType.VarChar,100),
					new MySqlParameter("?Recordid", MySqlDbType.Int32,11)};
        parameters[0].Value = model.TimeingRule;
        parameters[1].Value = model.RuleType;
        parameters[2].Value = model.TimingStartTime;
        parameters[3].Value = model.CreateTime;
        parameters[4].Value = model.rec1;
        parameters[5].Value = model.rec2;
        parameters[6].Value = model.rec3;
        // Recordid is last, at index 7, matching the position of ?Recordid in the array.
        parameters[7].Value = model.Recordid;
        cmdInfo.CommandText = strSql.ToString();
        cmdInfo.Parameters = parameters;
        cmdInfo.EffentNextType = EffentNextType.WhenHaveContine;
        sqlList.Add(cmdInfo);
       }
       
   }
   else if (tc.type == "delete")
   {
       foreach (tc_timingchargerule model in tc.timingChargeruleList)
       {
       
        CommandInfo cmdInfo = new CommandInfo();
        StringBuilder strSql=new StringBuilder();
        // Physical delete keyed on Recordid.
        strSql.Append("delete from tc_timingchargerule ");
        strSql.Append(" where Recordid=?Recordid");
        MySqlParameter[] parameters = {
					new MySqlParameter("?Recordid", MySqlDbType.Int32)
			};
        parameters[0].Value = model.Recordid;

        cmdInfo.CommandText = strSql.ToString();
        cmdInfo.Parameters = parameters;
        cmdInfo.EffentNextType = EffentNextType.WhenHaveContine;
        sqlList.Add(cmdInfo);
       }
       
   }
    
}

#endregion 处理时段规则
#region  处理周主表　
// WeekChargeRule_list uses the same ChargeRule_SAAS shape and writes to the same tc_chargerule
// table as the charge rule section, but only "update" entries act. "add" and "delete" entries in
// this list queue nothing. These commands come after the charge rule commands, so a week update to
// a ChargeRuleID that was also updated above is later in the list.
foreach (ChargeRule_SAAS charge in WeekChargeRule_list)
{
    
    if (charge.type == "update")
    {
        foreach (DormeVo.Model.tc_chargerule model in charge.chargeRuleList) 
        {

        CommandInfo cmdInfo = new CommandInfo();
        StringBuilder strSql=new StringBuilder();
        // Same statement and parameter layout as the charge rule update, with ChargeRuleID at
        // index 14. The two copies are separate, so a column added to one is not written by the
        // other.
        strSql.Append("update tc_chargerule set ");
        strSql.Append("ChargeRuleName=?ChargeRuleName,");
        strSql.Append("UserType=?UserType,");
        strSql.Append("ChargeNo=?ChargeNo,");
        strSql.Append("ChildRuleID=?ChildRuleID,");
        strSql.Append("AllFilesName=?AllFilesName,");
        strSql.Append("PageName=?PageName,");
        strSql.Append("ChargeRuleDescribe=?ChargeRuleDescribe,");
        strSql.Append("CreatePeople=?CreatePeople,");
        strSql.Append("CreateDate=?CreateDate,");
        strSql.Append("UpdatePeople=?UpdatePeople,");
        strSql.Append("UpdateDate=?UpdateDate,");
        strSql.Append("IsDelete=?IsDelete,");
        strSql.Append("DeletePeople=?DeletePeople,");
        strSql.Append("DeleteDate=?DeleteDate,");
        strSql.Append("IsFixed=?IsFixed,");
        strSql.Append("ParkingType=?ParkingType,");
        strSql.Append("IsUpload=?IsUpload,");
        strSql.Append("UserChargeType=?UserChargeType, ");
        strSql.Append("IsSendSAAS=?IsSendSAAS ");
        strSql.Append(" where ChargeRuleID=?ChargeRuleID");
        MySqlParameter[] parameters = {
					new MySqlParameter("?ChargeRuleName", MySqlDbType.VarChar,100),
					new MySqlParameter("?UserType", MySqlDbType.Int32,11),
					new MySqlParameter("?ChargeNo", MySqlDbType.Int32,11),
					new MySqlParameter("?ChildRuleID", MySqlDbType.Int32,11),
					new MySqlParameter("?AllFilesName", MySqlDbType.VarChar,2000),
					new MySqlParameter("?PageName", MySqlDbType.VarChar,100),
					new MySqlParameter("?ChargeRuleDescribe", MySqlDbType.VarChar,2000),
					new MySqlParameter("?CreatePeople", MySqlDbType.Int32,11),
					new MySqlParameter("?CreateDate", MySqlDbType.DateTime),
					new MySqlParameter("?UpdatePeople", MySqlDbType.Int32,1),
					new MySqlParameter("?UpdateDate", MySqlDbType.DateTime),
					new MySqlParameter("?IsDelete", MySqlDbType.Bit),
					new MySqlParameter("?DeletePeople", MySqlDbType.Int32,1),
					new MySqlParameter("?DeleteDate", MySqlDbType.DateTime),
					new MySqlParameter("?ChargeRuleID", MySqlDbType.Int32,1),
					new MySqlParameter("?IsFixed", MySqlDbType.Bit),
					new MySqlParameter("?IsUpload", MySqlDbType.Bit),
					new MySqlParameter("?ParkingType", MySqlDbType.Int32,11),
					new MySqlParameter("?UserChargeType", MySqlDbType.Int32,11),
                    new MySqlParameter("?IsSendSAAS", MySqlDbType.Bit)
		};
        // Index mapping is identical to the charge rule update branch, item for item.
        parameters[0].Value = model.ChargeRuleName;
        parameters[1].Value = model.UserType;
        parameters[2].Value = model.ChargeNo;
        parameters[3].Value = model.ChildRuleID;
        parameters[4].Value = model.AllFilesName;
        parameters[5].Value = model.PageName;
        parameters[6].Value = model.ChargeRuleDescribe;
        parameters[7].Value = model.CreatePeople;
        parameters[8].Value = model.CreateDate;
        parameters[9].Value = model.UpdatePeople;
        parameters[10].Value = model.UpdateDate;
        parameters[11].Value = model.IsDelete;
        parameters[12].Value = model.DeletePeople;
        parameters[13].Value = model.DeleteDate;
        parameters[14].Value = model.ChargeRuleID;
        parameters[15].Value = model.IsFixed;
        parameters[16].Value = model.IsUpload;
        parameters[17].Value = model.ParkingType;
        parameters[18].Value = model.UserChargeType;
        parameters[19].Value = model.IsSendSAAS;
        cmdInfo.CommandText = strSql.ToString();
        cmdInfo.Parameters = parameters;
        cmdInfo.EffentNextType = EffentNextType.WhenHaveContine;
        sqlList.Add(cmdInfo);
       }
       
   }    
}
#endregion 


#region 处理组合规则000　
// System parameter entries accept only "update"; any other type queues nothing. Each update
// rewrites all six value columns of the row matched on RecordId, whichever of them that parameter
// actually uses, so the model must carry the current values of all six.
foreach (SysParam_SAAS sysp in SysParam_List)
{
    if (sysp.type == "update")
    {
        foreach (DormeVo.Model.pb_sysparam model in sysp.sysparamList)
        {
        
        CommandInfo cmdInfo = new CommandInfo();
        StringBuilder strSql=new StringBuilder();
        strSql.Append("update pb_sysparam set ");
        strSql.Append("ParamName=?ParamName,");
        strSql.Append("IntParam=?IntParam,");
        strSql.Append("CharParam=?CharParam,");
        strSql.Append("VarCharParam=?VarCharParam,");
        strSql.Append("FloatParam=?FloatParam,");
        strSql.Append("DatetimeParam=?DatetimeParam");
        strSql.Append(" where RecordId=?RecordId");
        // CharParam is declared as VarChar of size 1 and FloatParam as Float; the other types
        // follow the column names.
        MySqlParameter[] parameters = {
					new MySqlParameter("?ParamName", MySqlDbType.VarChar,100),
					new MySqlParameter("?IntParam", MySqlDbType.Int32,11),
					new MySqlParameter("?CharParam", MySqlDbType.VarChar,1),
					new MySqlParameter("?VarCharParam", MySqlDbType.VarChar,100),
					new MySqlParameter("?FloatParam", MySqlDbType.Float),
					new MySqlParameter("?DatetimeParam", MySqlDbType.DateTime),
					new MySqlParameter("?RecordId", MySqlDbType.Int32,11)};
        parameters[0].Value = model.ParamName;
        parameters[1].Value = model.IntParam;
        parameters[2].Value = model.CharParam;
        parameters[3].Value = model.VarCharParam;
        parameters[4].Value = model.FloatParam;
        parameters[5].Value = model.DatetimeParam;
        // RecordId at index 6 feeds only the where clause.
        parameters[6].Value = model.RecordId;
        cmdInfo.CommandText = strSql.ToString();
        cmdInfo.Parameters = parameters;
        cmdInfo.EffentNextType = EffentNextType.WhenHaveContine;
        sqlList.Add(cmdInfo);
       }
       
   }
}
#endregion

#region 处理子规则2000　　
// Long-rule child type entries are tested for "update" first, then "add", then "delete". The tests
// are mutually exclusive, so the order of the branches does not change which commands are queued.
foreach (LongRuleChildType_SAAS lt in LongRuleChildType_List)
{
    if (lt.type == "update")
    {
        foreach (tc_longchargerulechildtype model in lt.longRuleChileTypeList) 
        {

        CommandInfo cmdInfo = new CommandInfo();
        StringBuilder strSql=new StringBuilder();
        // Rewrites both the parent LongChargeRuleId and ChildRuleType of the row matched on
        // RecordId, so an update can move a child type to a different parent rule.
        strSql.Append("update tc_longchargerulechildtype set ");
        strSql.Append("LongChargeRuleId=?LongChargeRuleId,");
        strSql.Append("ChildRuleType=?ChildRuleType");
        strSql.Append(" where RecordId=?RecordId");
        MySqlParameter[] parameters = {
					new MySqlParameter("?LongChargeRuleId", MySqlDbType.Int32,11),
					new MySqlParameter("?ChildRuleType", MySqlDbType.Int32,11),
					new MySqlParameter("?RecordId", MySqlDbType.Int32,11)};
        parameters[0].Value = model.LongChargeRuleId;
        parameters[1].Value = model.ChildRuleType;
        parameters[2].Value = model.RecordId;
        cmdInfo.CommandText = strSql.ToString();
        cmdInfo.Parameters = parameters;
        cmdInfo.EffentNextType = EffentNextType.WhenHaveContine;
        sqlList.Add(cmdInfo);
       }
       
   }
   else if (lt.type == "add")
   {
       foreach (tc_longchargerulechildtype model in lt.longRuleChileTypeList)
       {
       
        CommandInfo cmdInfo = new CommandInfo();
        StringBuilder strSql=new StringBuilder();
        // RecordId is not written, so the table supplies it, as with timing rules. Only the two
        // data columns come from the model.
        strSql.Append("insert into tc_longchargerulechildtype(");
        strSql.Append("LongChargeRuleId,ChildRuleType)");
        strSql.Append(" values (");
        strSql.Append("?LongChargeRuleId,?ChildRuleType)");
        MySqlParameter[] parameters = {
					new MySqlParameter("?LongChargeRuleId", MySqlDbType.Int32,11),
					new MySqlParameter("?ChildRuleType", MySqlDbType.Int32,11)};
        parameters[0].Value = model.LongChargeRuleId;
        parameters[1].Value = model.ChildRuleType;
        cmdInfo.CommandText = strSql.ToString();
        cmdInfo.Parameters = parameters;
        cmdInfo.EffentNextType = EffentNextType.WhenHaveContine;
        sqlList.Add(cmdInfo);
       }
       
   }
   else if (lt.type == "delete")
   {
       foreach (tc_longchargerulechildtype model in lt.longRuleChileTypeList) 
        {
        
        CommandInfo cmdInfo = new CommandInfo();
        StringBuilder strSql=new StringBuilder();
        // Physical delete by RecordId; the model's other fields are not read.
        strSql.Append("delete from tc_longchargerulechildtype ");
        strSql.Append(" where RecordId=?RecordId");
        MySqlParameter[] parameters = {
					new MySqlParameter("?RecordId", MySqlDbType.Int32)			};
        parameters[0].Value = model.RecordId;

        cmdInfo.CommandText = strSql.ToString();
        cmdInfo.Parameters = parameters;
        cmdInfo.EffentNextType = EffentNextType.WhenHaveContine;
        sqlList.Add(cmdInfo);
       }
       
   }
}   
#endregion 处理子规则2000
// One helper call covers all five sections. The result is true only when the helper's count equals
// the queued total. For example, two added charge rules plus one updated system parameter queue
// three commands, and only a return of 3 gives true.
int iResult = DbHelperMySQL.ExecuteSqlTran(sqlList);
if (iResult == sqlList.Count)
{
    return true;
}
else
{
    return false;
}
}

          /// <summary>
            /// 处理白名单
            /// </summary>
            /// <param name="White_list"></param>
            /// <returns></returns>
            public bool DealWhiteBySAAS(List<White_SAAS> White_list)
            {
                // White list changes use their own queue and their own helper call, separate from
                // the other two methods.
                List<CommandInfo> sqlList = new List<CommandInfo>();
#region 处理白名单　
// A null White_list, or a null whiteList in an entry whose type matches, throws in the foreach
// before anything is sent.
foreach (White_SAAS white in White_list)
{
    // Same exact-match type dispatch as the other sections; unrecognised types queue nothing.
    if (white.type == "add")
    {
        foreach (tc_usercarcodewhiteinfo model in white.whiteList)
        {
        
        CommandInfo cmdInfo = new CommandInfo();
        StringBuilder strSql=new StringBuilder();
        strSql.Append("insert into tc_usercarcodewhiteinfo(");
        // RecordID comes from the model, so an added white list row keeps the identifier that the
        // update and delete branches match on. Seventeen columns are written. IsUpload and Flag
        // are sent as Int32 values, while IsSendSAAS is sent as Bit.
        strSql.Append("RecordID,CarCode,StartTime,EndTime,UseCount,Remarks1,Remarks2,EventTime,Type,IsUpload,CreateDate,CreatePeople,UpdatePeople,UpdateDate,Flag,IsSendSAAS,source_id)");
        strSql.Append(" values (");
        strSql.Append("?RecordID,?CarCode,?StartTime,?EndTime,?UseCount,?Remarks1,?Remarks2,?EventTime,?Type,?IsUpload,?CreateDate,?CreatePeople,?UpdatePeople,?UpdateDate,?Flag,?IsSendSAAS,?source_id)");
        MySqlParameter[] parameters = {
					new MySqlParameter("?RecordID", MySqlDbType.Int32,11),
					new MySqlParameter("?CarCode", MySqlDbType.VarChar,20),
					new MySqlParameter("?StartTime", MySqlDbType.DateTime),
					new MySqlParameter("?EndTime", MySqlDbType.DateTime),
					new MySqlParameter("?UseCount", MySqlDbType.Int32,11),
					new MySqlParameter("?Remarks1", MySqlDbType.VarChar,50),
					new MySqlParameter("?Remarks2", MySqlDbType.VarChar,50),
					new MySqlParameter("?EventTime", MySqlDbType.DateTime),
					new MySqlParameter("?Type", MySqlDbType.Int32,11),
					new MySqlParameter("?IsUpload", MySqlDbType.Int32,1),
					new MySqlParameter("?CreateDate", MySqlDbType.DateTime),
					new MySqlParameter("?CreatePeople", MySqlDbType.Int32,11),
					new MySqlParameter("?UpdatePeople", MySqlDbType.Int32,11),
					new MySqlParameter("?UpdateDate", MySqlDbType.DateTime),
					new MySqlParameter("?Flag", MySqlDbType.Int32,1),
                    new MySqlParameter("?IsSendSAAS", MySqlDbType.Bit),
                    new MySqlParameter("?source_id", MySqlDbType.VarChar,100)};
        // Assignments follow the array order, RecordID at 0 through source_id at 16.
        parameters[0].Value = model.RecordID;
        parameters[1].Value = model.CarCode;
        parameters[2].Value = model.StartTime;
        parameters[3].Value = model.EndTime;
        parameters[4].Value = model.UseCount;
        parameters[5].Value = model.Remarks1;
        parameters[6].Value = model.Remarks2;
        parameters[7].Value = model.EventTime;
        parameters[8].Value = model.Type;
        parameters[9].Value = model.IsUpload;
        parameters[10].Value = model.CreateDate;
        parameters[11].Value = model.CreatePeople;
        parameters[12].Value = model.UpdatePeople;
        parameters[13].Value = model.UpdateDate;
        parameters[14].Value = model.Flag;
        parameters[15].Value = model.IsSendSAAS;
        parameters[16].Value = model.source_id;
        cmdInfo.CommandText = strSql.ToString();
        cmdInfo.Parameters = parameters;
        cmdInfo.EffentNextType = EffentNextType.WhenHaveContine;
        sqlList.Add(cmdInfo);
       }
       
   }
   else if (white.type == "update")
   {
       foreach (tc_usercarcodewhiteinfo model in white.whiteList)
       {
       
        CommandInfo cmdInfo = new CommandInfo();
        StringBuilder strSql=new StringBuilder();
        // Full-row update keyed on RecordID. CarCode and the StartTime and EndTime window are
        // rewritten along with every other column, so a model carrying only the changed fields
        // would overwrite the rest with whatever its other properties hold.
        strSql.Append("update tc_usercarcodewhiteinfo set ");
        strSql.Append("CarCode=?CarCode,");
        strSql.Append("StartTime=?StartTime,");
        strSql.Append("EndTime=?EndTime,");
        strSql.Append("UseCount=?UseCount,");
        strSql.Append("Remarks1=?Remarks1,");
        strSql.Append("Remarks2=?Remarks2,");
        strSql.Append("EventTime=?EventTime,");
        strSql.Append("Type=?Type,");
        strSql.Append("IsUpload=?IsUpload,");
        strSql.Append("CreateDate=?CreateDate,");
        strSql.Append("CreatePeople=?CreatePeople,");
        strSql.Append("UpdatePeople=?UpdatePeople,");
        strSql.Append("UpdateDate=?UpdateDate,");
        strSql.Append("Flag=?Flag,");
        strSql.Append("IsSendSAAS=?IsSendSAAS,");
        strSql.Append("source_id=?source_id");
        strSql.Append(" where RecordID=?RecordID");
        // ?RecordID sits at index 15, before ?source_id at 16, even though source_id is the last
        // set column in the SQL text. The assignments below keep the same arrangement.
        MySqlParameter[] parameters = {
					new MySqlParameter("?CarCode", MySqlDbType.VarChar,20),
					new MySqlParameter("?StartTime", MySqlDbType.DateTime),
					new MySqlParameter("?EndTime", MySqlDbType.DateTime),
					new MySqlParameter("?UseCount", MySqlDbType.Int32,11),
					new MySqlParameter("?Remarks1", MySqlDbType.VarChar,50),
					new MySqlParameter("?Remarks2", MySqlDbType.VarChar,50),
					new MySqlParameter("?EventTime", MySqlDbType.DateTime),
					new MySqlParameter("?Type", MySqlDbType.Int32,11),
					new MySqlParameter("?IsUpload", MySqlDbType.Int32,1),
					new MySqlParameter("?CreateDate", MySqlDbType.DateTime),
					new MySqlParameter("?CreatePeople", MySqlDbType.Int32,11),
					new MySqlParameter("?UpdatePeople", MySqlDbType.Int32,11),
					new MySqlParameter("?UpdateDate", MySqlDbType.DateTime),
					new MySqlParameter("?Flag", MySqlDbType.Int32,1),
                    new MySqlParameter("?IsSendSAAS", MySqlDbType.Bit),
					new MySqlParameter("?RecordID", MySqlDbType.Int32,11),
                    new MySqlParameter("?source_id", MySqlDbType.VarChar,100)};
        parameters[0].Value = model.CarCode;
        parameters[1].Value = model.StartTime;
        parameters[2].Value = model.EndTime;
        parameters[3].Value = model.UseCount;
        parameters[4].Value = model.Remarks1;
        parameters[5].Value = model.Remarks2;
        parameters[6].Value = model.EventTime;
        parameters[7].Value = model.Type;
        parameters[8].Value = model.IsUpload;
        parameters[9].Value = model.CreateDate;
        parameters[10].Value = model.CreatePeople;
        parameters[11].Value = model.UpdatePeople;
        parameters[12].Value = model.UpdateDate;
        parameters[13].Value = model.Flag;
        parameters[14].Value = model.IsSendSAAS;
        // Index 15 is RecordID and index 16 is source_id, matching the array above rather than the
        // order of the set list.
        parameters[15].Value = model.RecordID;
        parameters[16].Value = model.source_id;
        cmdInfo.CommandText = strSql.ToString();
        cmdInfo.Parameters = parameters;
        cmdInfo.EffentNextType = EffentNextType.WhenHaveContine;
        sqlList.Add(cmdInfo);
       }
       
   }
   else if (white.type == "delete")
   {
       foreach (tc_usercarcodewhiteinfo model in white.whiteList)
       {
       
        CommandInfo cmdInfo = new CommandInfo();
        StringBuilder strSql=new StringBuilder();
        // Physical delete keyed on RecordID.
        strSql.Append("delete from tc_usercarcodewhiteinfo ");
        strSql.Append(" where RecordID=?RecordID ");
        MySqlParameter[] parameters = {
					new MySqlParameter("?RecordID", MySqlDbType.Int32,11)			};
        parameters[0].Value = model.RecordID;

        cmdInfo.CommandText = strSql.ToString();
        cmdInfo.Parameters = parameters;
        cmdInfo.EffentNextType = EffentNextType.WhenHaveContine;
        sqlList.Add(cmdInfo);
       }
       
   }
}

#endregion 处理白名单
// Same all-or-nothing count check as the other methods. For example, one "delete" entry with four
// models queues four commands and needs a return of 4 for true.
int iResult = DbHelperMySQL.ExecuteSqlTran(sqlList);
if (iResult == sqlList.Count)
{
    return true;
}
else
{
    return false;
}
}
        #endregion  BasicMethod
    }
}
