internal class bh {
}
