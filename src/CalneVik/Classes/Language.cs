
namespace CalneVik.Classes
{
    public class Language
    {
        public static Language current = new Language();
        public string settings_upload_create_aws_s3_bucket_error = "";
    }
}
