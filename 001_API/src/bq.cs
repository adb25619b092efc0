internal class bq {
}
