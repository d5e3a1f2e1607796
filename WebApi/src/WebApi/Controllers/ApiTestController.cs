/*
 * Serves POST api/apitest/checkMchExist, which reports whether a merchant name or mobile number is
 * already registered. The request must carry five required fields and an uppercase MD5 signature
 * over its other properties plus a configured key. Only then is ApiTestService.checkExist queried,
 * and its result is mapped to status and message. Any exception, including one from a null body,
 * returns code 10000 and is logged.
 */
using System;
using System.Net.Http;
using System.Web.Http;
using WebApi.Models;
using WebApi.Models.Api;
using WebApi.Service;
namespace WebApi.Controllers
{
    /// <summary>
    /// 用户模块   apitest 
    /// </summary>
    [RoutePrefix("api/apitest")]
    public class ApiTestController : ApiController
    {
      

        /// <summary>
        /// 商户校验接口
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        [HttpPost]
        [Route("checkMchExist")]
        public ApiResult checkMchExist(ApiTestInput input)
        {
            ApiResult result =new ApiResult();
            try{
                // request_number is not required, yet it still enters the signature text as an
                // empty value when absent.
                if (string.IsNullOrEmpty(input.timestamp) || string.IsNullOrEmpty(input.sign) || string.IsNullOrEmpty(input.channel_code) || string.IsNullOrEmpty(input.company_name) || string.IsNullOrEmpty(input.mobile))
                {
                    result.code = 10004;
                    result.message = "缺少参数";
                    return result;
                }
                var modelDic = ApiTestService.GetPropertyValue(input);
                var paramSrc = ApiTestService.getParamSrc(modelDic);
                
                var key = ApiTestService.GetAppSetting("key","");
               string paramSrcClient = paramSrc+"&key="+key;
               // The signed text is the sorted key=value pairs without sign, then &key= and the
               // configured value, e.g. a=1&b=2&key=K. Md5 gives lowercase hex, so it is
               // uppercased, and the client's sign must match exactly.
               string sign = ApiTestService.Md5(paramSrcClient).ToUpper();
                if (sign != input.sign)
                {
                    result.message = "签名校验失败！";
                    result.code = 10001;
                    return result;
                }


                #region 业务逻辑

                result.code = 0;
                result.status = "0";
                switch (ApiTestService.checkExist(input.company_name,input.mobile))
                {
                    case 0:
                        result.status = "0";
                        result.message = "商户手机号都不存在";
                        break;

                    case 1:
                        result.status = "1";
                        result.message = "商户名称已存在且使用中";
                        break;

                    case 2:
                        result.status = "2";
                        result.message = "手机号已存在且使用中";
                        break;
                   
                }

                #endregion

                // This check runs after the lookup, so a mismatch replaces code and message with
                // 10002 while status keeps the lookup's value.
                var channel_code =  ApiTestService.GetAppSetting("channel_code", "");
                if(input.channel_code!=channel_code){
                    result.message = "渠道号不存在";
                     result.code = 10002;
                }


          }
            catch(Exception ex)
            {
                result.code = 10000;
                result.message = "网络异常";
                Utility.ApplicationContext.Log.Error("checkMchExist", ex);

            }

            return result;
        }

    }
}
