using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using Amazon.Runtime;
using Amazon.Runtime.CredentialManagement;
using Amazon.S3;
using Amazon.S3.Model;
using Amazon.S3.Util;
using CalneVik.Properties;

namespace CalneVik.Utils
{
    /// <summary>
    /// Amazon S3 through the AWS SDK: the access key and secret, or else the named profile of the
    /// shared credentials file; files go into s3Bucket and the link is the object's address.
    /// </summary>
    public class s3
    {
        private AmazonS3Client Client()
        {
            AWSCredentials credentials = new BasicAWSCredentials(Settings.Default.s3AccessKey, Settings.Default.s3SecretKey);
            if (Settings.Default.s3AccessKey == "")
                new CredentialProfileStoreChain().TryGetAWSCredentials(Settings.Default.s3ProfileName, out credentials);
            return new AmazonS3Client(credentials, new AmazonS3Config { ServiceURL = UploadHttp.Url("https://s3.amazonaws.com/"), ForcePathStyle = true });
        }

        public async Task<Dictionary<bool, string>> Upload(string path)
        {
            try
            {
                string bucket = Settings.Default.s3Bucket, name = Path.GetFileName(path);
                using (AmazonS3Client client = Client())
                    await client.PutObjectAsync(new PutObjectRequest { BucketName = bucket, Key = name, FilePath = path });
                return UploadHttp.Result(true, UploadHttp.Url("https://s3.amazonaws.com/" + bucket + "/" + name));
            }
            catch (Exception e)
            {
                return UploadHttp.Result(false, e.Message);
            }
        }

        /// <summary>
        /// 1 when the bucket exists (anyone's), 2 when it was created, 0 when that failed.
        /// </summary>
        public async Task<int> CreateBucket()
        {
            try
            {
                using (AmazonS3Client client = Client())
                {
                    if (await AmazonS3Util.DoesS3BucketExistV2Async(client, Settings.Default.s3Bucket))
                        return 1;
                    await client.PutBucketAsync(Settings.Default.s3Bucket);
                    return 2;
                }
            }
            catch (Exception)
            {
                return 0;
            }
        }
    }
}
