internal interface ik {
}
