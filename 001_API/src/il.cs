internal interface il {
}
