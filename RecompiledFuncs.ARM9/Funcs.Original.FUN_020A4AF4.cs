/*
 * Runs a Thumb routine on an emulated ARM9 context. It pushes R4–R7 and LR, reserves 0x14 more
 * bytes of stack, calls FUN_020B0028 and reads two words through the pointer that call returns. If
 * the first word differs from the 0x08000200 literal, it calls FUN_020A5B64 and returns that
 * result. Otherwise it stores the second argument into the record addressed by the second word,
 * then either copies a counted list via FUN_020A4B8C or calls FUN_020A5B64 or FUN_020A4BBC,
 * depending on the third argument and on FUN_020AAAD0. Each call site is also a resume label for
 * an unwinding run, and cycle costs are added to Scheduler.Cycles as each block executes.
 */
namespace RecompiledFuncs.ARM9 {
    using System;
    using System.Runtime.CompilerServices;
    using LibRecomp;
    using NTRModern.ARM9;
    using static NTRModern.ARM9.Memory;
    using static LibRecomp.ARM9.Loads;
    using static LibRecomp.ARM9.CPUTiming;
    using static LibRecomp.ARM9.Recomp;

    public static partial class Funcs {
        public static partial class Original {
            /// <summary>
            /// The arguments arrive in R0 (copied to R7), R1 (copied to R5) and R2 (copied to R6).
            /// The result is left in R0: 0 on the paths through 0x020A4B68, otherwise whatever
            /// FUN_020A5B64 returned.
            /// </summary>
            public static void FUN_020A4AF4(RecompContext ctx) {
                NoteEntry(0x020A4AF4u);
                // Return address with the Thumb bit cleared. The epilogue compares the popped
                // address against it to tell a normal return from a jump elsewhere.
                uint __savedLRThumb = ctx.R14 & 0xFFFFFFFEu;
                // When an earlier unwind left a pending resume at one of the call-return
                // addresses, control jumps straight to that label and skips the prologue and its
                // pushes.
                if (HasPendingResume) {
                    if (TakePendingResume(0x020A4B06u)) goto branch_0x020A4B06;
                    if (TakePendingResume(0x020A4B1Cu)) goto branch_0x020A4B1C;
                    if (TakePendingResume(0x020A4B1Eu)) goto branch_0x020A4B1E;
                    if (TakePendingResume(0x020A4B2Au)) goto branch_0x020A4B2A;
                    if (TakePendingResume(0x020A4B32u)) goto branch_0x020A4B32;
                    if (TakePendingResume(0x020A4B3Eu)) goto branch_0x020A4B3E;
                    if (TakePendingResume(0x020A4B46u)) goto branch_0x020A4B46;
                    if (TakePendingResume(0x020A4B4Au)) goto branch_0x020A4B4A;
                    if (TakePendingResume(0x020A4B54u)) goto branch_0x020A4B54;
                    if (TakePendingResume(0x020A4B5Au)) goto branch_0x020A4B5A;
                    if (TakePendingResume(0x020A4B5Cu)) goto branch_0x020A4B5C;
                    if (TakePendingResume(0x020A4B68u)) goto branch_0x020A4B68;
                    if (TakePendingResume(0x020A4B72u)) goto branch_0x020A4B72;
                    if (TakePendingResume(0x020A4B74u)) goto branch_0x020A4B74;
                }
                Scheduler.Cycles += FetchCycles(0x020A4AE0u, 6, true) + FetchCycles(0x020A4B00u, 3, true);
                NoteBlock(ctx, 0x020A4AF4u);
                // Scheduled events run here, before any register or memory change, once the cycle
                // counter reaches the next event time.
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x020A4AF4u);
                // Pushes R4–R7 and LR as five words below SP, lowest register at the lowest
                // address, as a Thumb PUSH does. The epilogue pops them in the same order.
                var __savedSP = ctx.R13;
                var r13_addr = __savedSP - 0x14;
                Write32(r13_addr, ctx.R4);
                Write32(r13_addr + 4, ctx.R5);
                Write32(r13_addr + 8, ctx.R6);
                Write32(r13_addr + 12, ctx.R7);
                Write32(r13_addr + 16, ctx.R14);
                Scheduler.Cycles -= SequentialSaving(r13_addr, 5, true);
                ctx.R13 = __savedSP - 0x14;
                // Reserves a further 0x14-byte local area. SP+0 and SP+4 receive the two words
                // read after the first call, and SP+8 is the buffer address passed to
                // FUN_020A4A24, FUN_020AAAD0, FUN_020A4A30 and FUN_020A4B8C.
                ctx.R13 = ctx.R13 - 0x14;
                // R5, R6 and R7 hold copies of the three arguments so they survive the calls
                // below. R1 becomes 0xFFFFFFFF (0 inverted) as the second argument to
                // FUN_020B0028, whose first argument is still the incoming R0.
                ctx.R5 = ctx.R1;
                ctx.R1 = 0x0;
                ctx.R1 = ~ctx.R1;
                ctx.R7 = ctx.R0;
                var a = ctx.R2;
                var b = (uint)0x0;
                var result = a + b;
                // The flags follow a flag-setting move: N and Z reflect R2, and adding 0 can never
                // carry or overflow, so C and V end up false.
                ctx.N = (((int)result) < (int)0);
                ctx.Z = result == 0;
                ctx.C = result < a;
                ctx.V = ((int)((a ^ result) & (b ^ result))) < (int)0;
                ctx.R6 = result;
                Scheduler.Cycles += JumpCycles(0x020B0028, true);
                /* bl 0x020B0028 */
                ctx.R14 = 0x020A4B07u;
                PushActiveCall(0x020A4B06u);
                Funcs.FUN_020B0028(ctx);
                PopActiveCall();
                // If the callee is unwinding and this frame is not the resume target, the function
                // returns at once without running its epilogue.
                if(IsUnwinding && !TryResumeAt(0x020A4B06u)) return;
                branch_0x020A4B06:
                Scheduler.Cycles += FetchCycles(0x020A4B00u, 7, true);
                // The R0 returned by FUN_020B0028 is read as a pointer to two words. The first is
                // compared with the literal; the second, kept in R4, addresses the record written
                // at offsets 0x18 and 0x20 later.
                ctx.R1 = Word(ctx.R0);
                ctx.R4 = Word(ctx.R0 + 0x4);
                Scheduler.Cycles += ReadWordCycles(0x020A4B78u);
                ctx.R0 = 0x08000200;
                Write32(ctx.R13, ctx.R1);
                Write32(ctx.R13 + 0x4, ctx.R4);
                var rhs = ctx.R0;
                var lhs1 = ctx.R1;
                var result1 = (uint)(lhs1 - rhs);
                ctx.Z = result1 == 0;
                // Only an exact match reaches 0x020A4B1E. A mismatch falls through to the call of
                // FUN_020A5B64.
                if (ctx.Z) {
                    Scheduler.Cycles += JumpCycles(0x020A4B1E, true);
                    goto branch_0x020A4B1E;
                }
                Scheduler.Cycles += FetchCycles(0x020A4B00u, 4, true);
                Scheduler.Cycles += ReadWordCycles(0x020A4B7Cu);
                // Pointer literal passed as R1 to FUN_020A5B64 together with the first argument.
                // After that call the function goes straight to the epilogue, returning whatever
                // FUN_020A5B64 left in R0.
                ctx.R1 = 0x02108C59;
                var lhs = ctx.R7;
                var rhs1 = (uint)0x0;
                var result2 = (uint)(lhs + rhs1);
                ctx.N = (((int)result2) < (int)0);
                ctx.Z = result2 == 0;
                ctx.C = result2 < lhs;
                ctx.V = (((int)((lhs ^ result2) & (rhs1 ^ result2))) < (int)0);
                ctx.R0 = result2;
                Scheduler.Cycles += JumpCycles(0x020A5B64, true);
                /* bl 0x020A5B64 */
                ctx.R14 = 0x020A4B1Du;
                PushActiveCall(0x020A4B1Cu);
                Funcs.FUN_020A5B64(ctx);
                PopActiveCall();
                if(IsUnwinding && !TryResumeAt(0x020A4B1Cu)) return;
                branch_0x020A4B1C:
                Scheduler.Cycles += FetchCycles(0x020A4B00u, 1, true);
                Scheduler.Cycles += JumpCycles(0x020A4B74, true);
                goto branch_0x020A4B74;
                branch_0x020A4B1E:
                Scheduler.Cycles += FetchCycles(0x020A4B00u, 1, true) + FetchCycles(0x020A4B20u, 2, true);
                // Stores the second argument at R4+0x18 before any further checks, so every path
                // from here leaves it set, although the step at 0x020A4B68 may overwrite it.
                Write32(ctx.R4 + 0x18, ctx.R5);
                var lhs2 = ctx.R6;
                var rhs2 = (uint)0x0;
                var result3 = (uint)(lhs2 - rhs2);
                ctx.N = (((int)result3) < (int)0);
                ctx.Z = result3 == 0;
                ctx.C = lhs2 >= rhs2;
                ctx.V = (((int)((lhs2 ^ rhs2) & (lhs2 ^ result3))) < (int)0);
                // A zero third argument skips the buffer work and goes to 0x020A4B5C, which calls
                // FUN_020A4BBC on R4+0x1C with R1 = 0.
                if (ctx.Z) {
                    Scheduler.Cycles += JumpCycles(0x020A4B5C, true);
                    goto branch_0x020A4B5C;
                }
                Scheduler.Cycles += FetchCycles(0x020A4B20u, 3, true);
                // Passes the local buffer at SP+8 to FUN_020A4A24. Both paths that follow
                // FUN_020AAAD0 later hand the same buffer to FUN_020A4A30.
                ctx.R0 = ctx.R13 + 0x8;
                Scheduler.Cycles += JumpCycles(0x020A4A24, true);
                /* bl 0x020A4A24 */
                ctx.R14 = 0x020A4B2Bu;
                PushActiveCall(0x020A4B2Au);
                Funcs.FUN_020A4A24(ctx);
                PopActiveCall();
                if(IsUnwinding && !TryResumeAt(0x020A4B2Au)) return;
                branch_0x020A4B2A:
                Scheduler.Cycles += FetchCycles(0x020A4B20u, 4, true);
                ctx.R0 = ctx.R13 + 0x8;
                var a1 = ctx.R6;
                var b1 = (uint)0x0;
                var result4 = a1 + b1;
                ctx.N = (((int)result4) < (int)0);
                ctx.Z = result4 == 0;
                ctx.C = result4 < a1;
                ctx.V = ((int)((a1 ^ result4) & (b1 ^ result4))) < (int)0;
                ctx.R1 = result4;
                Scheduler.Cycles += JumpCycles(0x020AAAD0, true);
                /* bl 0x020AAAD0 */
                ctx.R14 = 0x020A4B33u;
                PushActiveCall(0x020A4B32u);
                // FUN_020AAAD0 receives the buffer in R0 and the third argument in R1. A nonzero
                // result selects 0x020A4B4A; zero selects the second FUN_020A5B64 call.
                Funcs.FUN_020AAAD0(ctx);
                PopActiveCall();
                if(IsUnwinding && !TryResumeAt(0x020A4B32u)) return;
                branch_0x020A4B32:
                Scheduler.Cycles += FetchCycles(0x020A4B20u, 2, true);
                var rhs3 = ctx.R0;
                ctx.Z = rhs3 == 0;
                if (!ctx.Z) {
                    Scheduler.Cycles += JumpCycles(0x020A4B4A, true);
                    goto branch_0x020A4B4A;
                }
                Scheduler.Cycles += FetchCycles(0x020A4B20u, 4, true);
                Scheduler.Cycles += ReadWordCycles(0x020A4B80u);
                // Calls FUN_020A5B64 with the first argument and another pointer literal. Its
                // result is kept in R4 so it survives the FUN_020A4A30 call and becomes the return
                // value.
                ctx.R1 = 0x02108C71;
                var lhs3 = ctx.R7;
                var rhs4 = (uint)0x0;
                var result5 = (uint)(lhs3 + rhs4);
                ctx.N = (((int)result5) < (int)0);
                ctx.Z = result5 == 0;
                ctx.C = result5 < lhs3;
                ctx.V = (((int)((lhs3 ^ result5) & (rhs4 ^ result5))) < (int)0);
                ctx.R0 = result5;
                Scheduler.Cycles += JumpCycles(0x020A5B64, true);
                /* bl 0x020A5B64 */
                ctx.R14 = 0x020A4B3Fu;
                PushActiveCall(0x020A4B3Eu);
                Funcs.FUN_020A5B64(ctx);
                PopActiveCall();
                if(IsUnwinding && !TryResumeAt(0x020A4B3Eu)) return;
                branch_0x020A4B3E:
                Scheduler.Cycles += FetchCycles(0x020A4B20u, 1, true) + FetchCycles(0x020A4B40u, 3, true);
                var lhs4 = ctx.R0;
                var rhs5 = (uint)0x0;
                var result6 = (uint)(lhs4 + rhs5);
                ctx.N = (((int)result6) < (int)0);
                ctx.Z = result6 == 0;
                ctx.C = result6 < lhs4;
                ctx.V = (((int)((lhs4 ^ result6) & (rhs5 ^ result6))) < (int)0);
                ctx.R4 = result6;
                ctx.R0 = ctx.R13 + 0x8;
                Scheduler.Cycles += JumpCycles(0x020A4A30, true);
                /* bl 0x020A4A30 */
                ctx.R14 = 0x020A4B47u;
                PushActiveCall(0x020A4B46u);
                Funcs.FUN_020A4A30(ctx);
                PopActiveCall();
                if(IsUnwinding && !TryResumeAt(0x020A4B46u)) return;
                branch_0x020A4B46:
                Scheduler.Cycles += FetchCycles(0x020A4B40u, 2, true);
                var lhs5 = ctx.R4;
                var rhs6 = (uint)0x0;
                var result7 = (uint)(lhs5 + rhs6);
                ctx.N = (((int)result7) < (int)0);
                ctx.Z = result7 == 0;
                ctx.C = result7 < lhs5;
                ctx.V = (((int)((lhs5 ^ result7) & (rhs6 ^ result7))) < (int)0);
                ctx.R0 = result7;
                Scheduler.Cycles += JumpCycles(0x020A4B74, true);
                goto branch_0x020A4B74;
                branch_0x020A4B4A:
                Scheduler.Cycles += FetchCycles(0x020A4B40u, 5, true);
                // Passes R4+0x1C as the destination descriptor and the buffer at SP+8 as the
                // source to FUN_020A4B8C, which copies the buffer's counted words. The buffer then
                // goes to FUN_020A4A30.
                ctx.R0 = ctx.R4;
                var rhs7 = (uint)0x1C;
                var lhs6 = ctx.R0;
                var result8 = (uint)(lhs6 + rhs7);
                ctx.N = (((int)result8) < (int)0);
                ctx.Z = result8 == 0;
                ctx.C = result8 < lhs6;
                ctx.V = (((int)((lhs6 ^ result8) & (rhs7 ^ result8))) < (int)0);
                ctx.R0 = result8;
                ctx.R1 = ctx.R13 + 0x8;
                Scheduler.Cycles += JumpCycles(0x020A4B8C, true);
                /* bl 0x020A4B8C */
                ctx.R14 = 0x020A4B55u;
                PushActiveCall(0x020A4B54u);
                Funcs.FUN_020A4B8C(ctx);
                PopActiveCall();
                if(IsUnwinding && !TryResumeAt(0x020A4B54u)) return;
                branch_0x020A4B54:
                Scheduler.Cycles += FetchCycles(0x020A4B40u, 3, true);
                ctx.R0 = ctx.R13 + 0x8;
                Scheduler.Cycles += JumpCycles(0x020A4A30, true);
                /* bl 0x020A4A30 */
                ctx.R14 = 0x020A4B5Bu;
                PushActiveCall(0x020A4B5Au);
                Funcs.FUN_020A4A30(ctx);
                PopActiveCall();
                if(IsUnwinding && !TryResumeAt(0x020A4B5Au)) return;
                branch_0x020A4B5A:
                Scheduler.Cycles += FetchCycles(0x020A4B40u, 1, true);
                Scheduler.Cycles += JumpCycles(0x020A4B68, true);
                goto branch_0x020A4B68;
                branch_0x020A4B5C:
                Scheduler.Cycles += FetchCycles(0x020A4B40u, 2, true) + FetchCycles(0x020A4B60u, 4, true);
                ctx.R0 = ctx.R4;
                Scheduler.Cycles += ReadWordCycles(0x020A4B84u);
                ctx.R2 = 0x02108B18;
                var rhs8 = (uint)0x1C;
                var lhs7 = ctx.R0;
                var result9 = (uint)(lhs7 + rhs8);
                ctx.C = result9 < lhs7;
                ctx.V = (((int)((lhs7 ^ result9) & (rhs8 ^ result9))) < (int)0);
                ctx.R0 = result9;
                // N and Z are taken from the zero moved into R1 after the add, so Z ends up set
                // while C and V still describe the add. FUN_020A4BBC then gets R0 = R4+0x1C, R1 =
                // 0 and the pointer literal in R2.
                var rhs9 = (uint)0x0;
                ctx.N = (((int)rhs9) < (int)0);
                ctx.Z = rhs9 == 0;
                ctx.R1 = rhs9;
                Scheduler.Cycles += JumpCycles(0x020A4BBC, true);
                /* bl 0x020A4BBC */
                ctx.R14 = 0x020A4B69u;
                PushActiveCall(0x020A4B68u);
                Funcs.FUN_020A4BBC(ctx);
                PopActiveCall();
                if(IsUnwinding && !TryResumeAt(0x020A4B68u)) return;
                branch_0x020A4B68:
                Scheduler.Cycles += FetchCycles(0x020A4B60u, 3, true);
                Scheduler.Cycles += ReadWordCycles(0x020A4B88u);
                // Compares the second argument with a literal-pool constant. Only an exact match
                // copies the word at R4+0x20 over the value stored at R4+0x18 earlier.
                ctx.R0 = 0xFFFE7961;
                var rhs10 = ctx.R0;
                var lhs8 = ctx.R5;
                var result10 = (uint)(lhs8 - rhs10);
                ctx.Z = result10 == 0;
                ctx.C = lhs8 >= rhs10;
                ctx.V = (((int)((lhs8 ^ rhs10) & (lhs8 ^ result10))) < (int)0);
                if (!ctx.Z) {
                    Scheduler.Cycles += JumpCycles(0x020A4B72, true);
                }
                else {
                    Scheduler.Cycles += FetchCycles(0x020A4B60u, 2, true);
                    ctx.R0 = Word(ctx.R4 + 0x20);
                    Write32(ctx.R4 + 0x18, ctx.R0);
                }
                branch_0x020A4B72:
                Scheduler.Cycles += FetchCycles(0x020A4B60u, 1, true);
                var rhs11 = (uint)0x0;
                ctx.N = (((int)rhs11) < (int)0);
                ctx.Z = rhs11 == 0;
                // Both the FUN_020A4B8C path and the zero-third-argument path return 0 through
                // here.
                ctx.R0 = rhs11;
                branch_0x020A4B74:
                do {
                    Scheduler.Cycles += 1 + FetchCycles(0x020A4B60u, 2, true);
                    // Releases the 0x14-byte local area before popping the five saved words, then
                    // moves SP past them.
                    ctx.R13 = ctx.R13 + 0x14;
                    var addr = ctx.R13;
                    var r13_addr_1 = addr;
                    ctx.R4 = Read32(r13_addr_1);
                    ctx.R5 = Read32(r13_addr_1 + 4);
                    ctx.R6 = Read32(r13_addr_1 + 8);
                    ctx.R7 = Read32(r13_addr_1 + 12);
                    var sel = Read32(r13_addr_1 + 16);
                    Scheduler.Cycles -= SequentialSaving(r13_addr_1, 5, false);
                    ctx.R13 = addr + 0x14;
                    Scheduler.Cycles += JumpCycles(sel, (sel & 1) != 0);
                    // Matching the caller's return address is the normal exit. The popped value's
                    // bit 0 becomes the CPSR T bit (bit 5) before returning.
                    if ((sel & 0xFFFFFFFEu) == __savedLRThumb) {
                        ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((sel & 0x1u) << 5), 0xFF);
                        return;
                    }
                    var selKey = sel & 0xFFFFFFFEu;
                    // A popped address that starts a block in this function resumes at that label
                    // instead of returning.
                    if (selKey <= 0x020A4B5Cu) {
                        if (selKey == 0x020A4B1Eu) { goto branch_0x020A4B1E; }
                        if (selKey == 0x020A4B4Au) { goto branch_0x020A4B4A; }
                        if (selKey == 0x020A4B5Cu) { goto branch_0x020A4B5C; }
                    }
                    else {
                        if (selKey == 0x020A4B68u) { goto branch_0x020A4B68; }
                        if (selKey == 0x020A4B72u) { goto branch_0x020A4B72; }
                    }
                    if (selKey == 0x020A4B74u) continue;
                    // Any other address from 0x020A4AF6 through 0x020A4B8B raises a jump error.
                    // For example, 0x020A4B00 gives 0xA, below 0x96, while addresses under
                    // 0x020A4AF6 wrap to a large unsigned value and pass on.
                    if (((sel & 0xFFFFFFFEu) - 0x020A4AF6u) < 0x96) throw JumpError("FUN_020A4AF4", 0x020A4B76u, sel);
                    // Addresses outside the function go through IndirectJump, then TailJump with
                    // the R14 captured before the jump and the saved return address, and the T bit
                    // is set from the popped value.
                    var __retSP = ctx.R14;
                    IndirectJump(ctx, sel);
                    TailJump(ctx, __retSP, __savedLRThumb);
                    ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((sel & 0x1u) << 5), 0xFF);
                    return;
                } while (true);
            }
        }
    }
}
