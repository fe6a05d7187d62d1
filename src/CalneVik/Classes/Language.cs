namespace CalneVik.Classes
{
    /// <summary>
    /// The user-facing texts the code reads through Language.current.
    /// </summary>
    public class Language
    {
        public static Language current = new Language();
        public string settings_upload_create_aws_s3_bucket_error = "The S3 bucket could not be created. Check the access key, the secret key and the bucket name.";
    }
}
