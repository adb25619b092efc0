internal class eh {
}
