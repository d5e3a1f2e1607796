/*
 * Handles merchant sign-up and login, store listing, and the store onboarding submissions, all
 * through the shared base data methods. Register and Login agree on one rule: passwords are stored
 * and compared only as Encrypt.Md5 hashes. The base-info step creates a store or edits one and
 * resets its audit status. The qualification, account and certification steps then attach
 * documents, bank details and legal-person details to a store that already exists. Every async
 * method here runs its work inside Task.Run and turns any exception into a failed result with a
 * generic message and a log entry, rather than a faulted task.
 */
using Base.Service;
using Mall.IService;
using Mall.Model;
using Mall.Model.Enum;
using System.Threading.Tasks;
using Utility;
using static Utility.ApplicationContext;
using Utility.ResultModel;

namespace Mall.Service
{
    public class MerchantService : BaseService<New_Merchant>, IMerchantService
    {
        public ListResult<New_Merchant> GetPagingList(New_Merchant request, Pagination page)
        {
            return base.GetPagingList(page);
        }

        /// <summary>
        /// Data is never set here, so callers learn the outcome only from Success and Message; a
        /// taken phone number or a failed insert both leave Success false.
        /// </summary>
        public async Task<ItemResult<string>> Register(string phone, string passWord, string phoneVerifyCode)
        {
            return await Task.Run(() =>
            {
                var result = new ItemResult<string>();
                try
                {
                    //判断是否存在
                    if (Exists("New_Merchant", "Phone", phone))
                    {
                        result.Message = "手机号码已被注册";
                        return result;
                    }
                    //新增商户
                    var merchant = new New_Merchant();
                    // The phone number doubles as the merchant's initial Name.
                    merchant.Name = phone;
                    // Only the hash is stored; Login hashes its input with the same function, so
                    // changing one side breaks every existing login.
                    merchant.LoginPassWord = Encrypt.Md5(passWord);
                    merchant.Phone = phone;
                    merchant.CreateTime = System.DateTime.Now;
                    merchant.UpdateTime = System.DateTime.Now;
                    merchant.StateCode = 0;
                    //数据库新增

                    var addResult = Insert(merchant);
                    //返回最终结果
                    if (addResult.Success)
                    {
                        result.Message = "注册成功";
                        result.Success = true;
                    }
                    else
                    {
                        result.Message = "注册失败";
                    }
                }
                catch (System.Exception e)
                {
                    result.Message = "网络异常";
                    Log.Error("Register", e);
                }
                return result;
            });
        }

        /// <summary>
        /// Phone and the hashed password are both bound as SQL parameters; when no row matches,
        /// Data is left unset and only the error message is returned.
        /// </summary>
        public async Task<ItemResult<New_Merchant>> Login(string phone, string passWord, string phoneVerifyCode)
        {
            return await Task.Run(() =>
            {
                var result = new ItemResult<New_Merchant>();
                try
                {
                    using (var db = CreateDao())
                    {
                        var sql = new PetaPoco.Sql("SELECT * FROM New_Merchant");
                        sql.Where("Phone=@0 AND LoginPassWord=@1", phone, Encrypt.Md5(passWord));
                        var query = db.Fetch<New_Merchant>(sql);
                        if (query.Count > 0)
                        {
                            result.Message = "登录成功";
                            result.Success = true;
                            // If several rows share the phone and hash, the first row fetched is
                            // returned.
                            result.Data = query[0];
                        }
                        else
                        {
                            result.Message = "手机号码或密码错误";
                        }
                    }
                }
                catch (System.Exception e)
                {
                    result.Message = "网络异常";
                    Log.Error("Login", e);
                }
                return result;
            });
        }

        public async Task<ListResult<New_Store>> GetStoreList(int merchanid,int auditstatus)
        {
            return await Task.Run(() =>
            {
                var result = new ListResult<New_Store>();
                try
                {
                  // The LEFT JOIN adds AuditStatusText, the dictionary Name whose Value equals the
                  // store's AuditStatus within one fixed FieldID; a store with no matching entry
                  // is still listed with a null text.
                  var sql = new PetaPoco.Sql("SELECT s.*,d.Name AuditStatusText FROM New_Store s LEFT JOIN Sys_Dictionary d ON 7408=d.FieldID AND d.Value=s.AuditStatus");
                    sql.Where("MerchantID=@0", merchanid);
                    // Zero or below means no status filter: auditstatus 0 lists all of the
                    // merchant's stores, while 2 adds a second condition, ANDed with the first, so
                    // only stores with AuditStatus 2 are listed.
                    if(auditstatus>0)
                    {
                        sql.Where("AuditStatus=@0", auditstatus);
                    }
                    result.Data = GetList<New_Store>(sql);
                    result.Success = true;
                }
                catch (System.Exception e)
                {
                    result.Message = "网络异常";
                    Log.Error("GetStoreList", e);
                }
                return result;
            });
        }
        public async Task<ItemResult<int>> SubmitStoreBaseInfo(New_Store model)
        {
            return await Task.Run(() =>
            {
                var result = new ItemResult<int>();
                try
                {
                    // An ID of 0 marks a new store; any other ID must name an existing row, since
                    // Get is dereferenced without a check.
                    if (model.ID == 0)
                    {
                        model.CreateTime = System.DateTime.Now;
                        model.UpdateTime = System.DateTime.Now;
                        // Data receives the int that the base Insert reports in its own Data.
                        result.Data = Insert<New_Store>(model).Data;
                    }
                    else
                    {
                        // Only the listed base fields are copied onto the stored row, so bank,
                        // legal and qualification columns set by the later steps survive an edit.
                        var data = Get<New_Store>(model.ID).Data;
                        data.Name = model.Name;
                        data.Address = model.Address;
                        data.AreaID = model.AreaID;
                        data.CityID = model.CityID;
                        data.ProvinceID = model.ProvinceID;
                        data.BusinessCategoryOneID = model.BusinessCategoryOneID;
                        data.BusinessCategoryTwoID = model.BusinessCategoryTwoID;
                        data.BusinessCategoryThreeID = model.BusinessCategoryThreeID;
                        data.Latitude = model.Latitude;
                        data.Longitude = model.Longitude;
                        data.MerchantID = model.MerchantID;
                        data.Phone = model.Phone;
                        data.LinkMan = model.LinkMan;
                        data.FacadeImg = model.FacadeImg;
                        data.InStoreEnvironmentoImg = model.InStoreEnvironmentoImg;
                        data.TrademarkImg = model.TrademarkImg;
                        // Whatever its earlier audit status, an edited store goes back to 待完善, and
                        // Type is reset to 0.
                        data.AuditStatus = (int)AuditStatusEnum.待完善;
                        data.Type = 0;
                        data.UpdateTime = System.DateTime.Now;
                        // The result is replaced by Update's, but the two lines after the branch
                        // set success for both branches, so only an exception yields a failure.
                        result = Update<New_Store>(data);
                    }

                    result.Message = "信息提交成功";
                    result.Success = true;
                }
                catch (System.Exception e)
                {
                    result.Message = "网络异常";
                    Log.Error("SubmitStoreBaseInfo", e);
                }
                return result;
            });
        }

        /// <summary>
        /// Each of the three records is inserted when its ID is 0 or updated otherwise. The store
        /// row is then pointed at their IDs, all in one transaction.
        /// </summary>
        public async Task<ItemResult<int>> SubmitStoreQualification(New_StoreBusinessLicense businessLicense, New_StoreLegal legal, New_StoreLicense license)
        {
            return await Task.Run(() =>
            {
                var result = new ItemResult<int>();
                using (var db = CreateDao())
                {
                    // The original setting is kept so the finally block can restore it. The
                    // transaction needs one shared connection across all five statements.
                    bool IsKeepConnectionAlive = db.KeepConnectionAlive;
                    try
                    {
                        if (!IsKeepConnectionAlive) db.KeepConnectionAlive = true;
                        db.BeginTransaction();
                        if (businessLicense.ID == 0)
                        {
                            db.Insert(businessLicense);
                        }
                        else
                        {
                            db.Update(businessLicense);
                        }

                        if (legal.ID == 0)
                        {
                            db.Insert(legal);
                        }
                        else
                        {
                            db.Update(legal);
                        }
                        if (license.ID == 0)
                        {
                            db.Insert(license);
                        }
                        else
                        {
                            db.Update(license);
                        }
                        // PetaPoco's Insert writes the new key back into each object, so newly
                        // inserted records already carry their IDs here. The store is chosen by
                        // businessLicense.StoreID alone.
                        db.Execute("UPDATE New_Store SET StoreBusinessLicenseID=@0,StoreLicenseID=@1,StoreLegalID=@2 WHERE ID=@3", businessLicense.ID, license.ID, legal.ID, businessLicense.StoreID);
                        db.CompleteTransaction();
                        result.Message = "信息提交成功";
                        result.Success = true;
                    }
                    catch(System.Exception e)
                    {
                        // Rolls back every upsert and the link update together, so a store never
                        // points at a partial set of records.
                        db.AbortTransaction();
                        result.Message = "网络异常";
                        Log.Error("SubmitStoreQualification", e);
                    }
                    finally
                    {
                        // The shared connection is closed only when this method turned keep-alive
                        // on, leaving a caller's own keep-alive setting intact.
                        if (!IsKeepConnectionAlive)
                        {
                            db.KeepConnectionAlive = false;
                            db.CloseSharedConnection();
                        }
                    }
                }
                return result;
            });
        }

        public async Task<ItemResult<int>> SubmitStoreAccountBaseInfo(New_Store model)
        {
            return await Task.Run(() =>
            {
                var result = new ItemResult<int>();
                try
                {
                    // model.ID must name an existing store. Only the bank-account fields are
                    // copied, and the audit status is left as it was.
                    var data = Get<New_Store>(model.ID).Data;
                        data.OpeningBank = model.OpeningBank;
                        data.BankCardNumber = model.BankCardNumber;
                        data.OpeningBankAdderss = model.OpeningBankAdderss;
                        data.OpeningBankCityID = model.OpeningBankCityID;
                        data.OpeningBankProvinceID = model.OpeningBankProvinceID;
                        data.NameOfAccountHolder = model.NameOfAccountHolder;
                        result.Success = Update<New_Store>(data).Success;

                    // Data echoes model.ID whether or not the update succeeded; Message follows
                    // Update's Success.
                    result.Data = model.ID;
                    result.Message = result.Success ? "信息提交成功" : "信息提交失败";
                }
                catch (System.Exception e)
                {
                    result.Message = "网络异常";
                    Log.Error("SubmitStoreAccountBaseInfo", e);
                }
                return result;
            });
        }

        public async Task<ItemResult<int>> SubmitStoreCertification(New_Store model)
        {
            return await Task.Run(() =>
            {
                var result = new ItemResult<int>();
                try
                {
                    // Copies the legal-person and bank-reserved phone fields, then moves the
                    // store's AuditStatus to 审核中.
                    var data = Get<New_Store>(model.ID).Data;
                    data.LegalName = model.LegalName;
                    data.LegalOpeningBankCard = model.LegalOpeningBankCard;
                    data.LegalOpeningBank = model.LegalOpeningBank;
                    data.LegalIdentityCard = model.LegalIdentityCard;
                    data.BankReservedMobileNumber = model.BankReservedMobileNumber;
                    data.AuditStatus = (int)AuditStatusEnum.审核中;
                    result.Success = Update<New_Store>(data).Success;
                    result.Data = model.ID;
                    result.Message = result.Success ? "信息提交成功" : "信息提交失败";
                }
                catch (System.Exception e)
                {
                    result.Message = "网络异常";
                    Log.Error("SubmitStoreCertification", e);
                }
                return result;
            });
        }
    }
}
