/*
 * Emulates three small Thumb routines of the ARM9 program, carrying register and flag state
 * through a shared RecompContext and adding instruction timing to the global Cycles counter.
 * FUN_02003D2C saves R4 and the link register on the emulated stack, then makes a chain of calls
 * to other translated routines with R0 set to 2, passing some callees' R0 results on in R1. Its
 * last call takes R0=1, R1=R4<<24 and R2=0x2a, after which it pops its frame and returns through
 * the saved address. FUN_02003D5C and FUN_02003D68 each scale R0 by four and load a word from a
 * fixed base plus that offset. Each call site in FUN_02003D2C records a resume point so that a
 * suspended run can re-enter just after that call.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using static NTRModern.ARM9.Memory;
using static NTRModern.ARM9.Scheduler;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Translates the routine at 0x02003d2c. R4 is kept across it through the stack, while
            /// R0, R1, R2 and the flags are left as the last callee set them.
            /// </summary>
            public static void FUN_02003D2C(RecompContext ctx) {
Recomp.NoteEntry(0x02003d2c);
                // Bit 0 of R14 only marks Thumb state, so it is cleared here to allow comparison
                // with the popped return target at the end.
                var returnAddr = ctx.R14 & ~1u;
                // When a resume is pending, control goes straight to the label after the call
                // whose address matches, skipping the prologue and every earlier call.
                if (Recomp.HasPendingResume) {
                    if (Recomp.TakePendingResume(0x02003d32)) goto resume_02003d32;
                    if (Recomp.TakePendingResume(0x02003d3a)) goto resume_02003d3a;
                    if (Recomp.TakePendingResume(0x02003d42)) goto resume_02003d42;
                    if (Recomp.TakePendingResume(0x02003d48)) goto resume_02003d48;
                    if (Recomp.TakePendingResume(0x02003d50)) goto resume_02003d50;
                    if (Recomp.TakePendingResume(0x02003d5a)) goto resume_02003d5a;
                }
                Cycles += CPUTiming.FetchCycles(0x02003d20, 3, true);
                Recomp.NoteBlock(ctx, 0x02003d2c);
                // Pending scheduler events are serviced only here at entry, not between the later
                // calls.
                if (Cycles >= NextEvent) Recomp.HandleEvents(ctx, 0x02003d2c);
                var tmp_0 = ctx.R13;
                // Push {r4, lr}: R4 goes to SP-8 and the link register to SP-4, then SP drops by
                // 8. The epilogue reads the same two words back.
                var addr_0 = tmp_0 - 8;
                var value_0 = ctx.R4;
                Write32(addr_0, value_0);
                var value_1 = ctx.R14;
                Write32(addr_0 + 4, value_1);
                Cycles -= CPUTiming.SequentialSaving(addr_0, 2, true);
                ctx.R13 = tmp_0 - 8;
                // The link value is the address after the call with bit 0 set, so the return stays
                // in Thumb. PushActiveCall records the same address with that bit clear.
                Cycles += CPUTiming.JumpCycles(0x02003788, true);ctx.R14 = 0x02003d33;
                Recomp.PushActiveCall(0x02003d32);
                Funcs.FUN_02003788(ctx);
                Recomp.PopActiveCall();
                // If a callee is unwinding and this frame is not the place where it resumes, the
                // function returns at once and skips the epilogue.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02003d32)) return;
resume_02003d32:
Cycles += CPUTiming.FetchCycles(0x02003d20, 4, true);
ctx.R0 = 0x00000002;
                var tmp_1 = ctx.R0;
                ctx.N = (int)tmp_1 < 0;
                ctx.Z = tmp_1 == 0;
                // R4 keeps this 2 for the final call, where it is shifted into R1.
                ctx.R4 = tmp_1;
                Cycles += CPUTiming.JumpCycles(0x02003d74, true);ctx.R14 = 0x02003d3b;
                Recomp.PushActiveCall(0x02003d3a);
                Funcs.FUN_02003D74(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02003d3a)) return;
resume_02003d3a:
Cycles += CPUTiming.FetchCycles(0x02003d20, 3, true) + CPUTiming.FetchCycles(0x02003d40, 1, true);
// add.w r1, r0, #0
                var op1 = ctx.R0;
                var op2 = 0x00000000u;
                var result = op1 + op2;
                // Adding zero can never wrap, so C and V both end up false. The add only copies R0
                // into R1 and sets flags.
                ctx.C = result < op1;
                ctx.V = (int)((op1 ^ result) & (op2 ^ result)) < 0;
                ctx.R1 = result;
// mov.w r0, #2
                var tmp_2 = 0x00000002u;
                ctx.N = (int)tmp_2 < 0;
                ctx.Z = tmp_2 == 0;
                ctx.R0 = tmp_2;
                Cycles += CPUTiming.JumpCycles(0x02003e88, true);ctx.R14 = 0x02003d43;
                Recomp.PushActiveCall(0x02003d42);
                Funcs.FUN_02003E88(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02003d42)) return;
resume_02003d42:
Cycles += CPUTiming.FetchCycles(0x02003d40, 3, true);
// mov.w r0, #2
                var tmp_3 = 0x00000002u;
                ctx.N = (int)tmp_3 < 0;
                ctx.Z = tmp_3 == 0;
                ctx.R0 = tmp_3;
                Cycles += CPUTiming.JumpCycles(0x02003e14, true);ctx.R14 = 0x02003d49;
                Recomp.PushActiveCall(0x02003d48);
                Funcs.FUN_02003E14(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02003d48)) return;
resume_02003d48:
Cycles += CPUTiming.FetchCycles(0x02003d40, 4, true);
// add.w r1, r0, #0
                var op1_1 = ctx.R0;
                var op2_1 = 0x00000000u;
                var result_1 = op1_1 + op2_1;
                ctx.C = result_1 < op1_1;
                ctx.V = (int)((op1_1 ^ result_1) & (op2_1 ^ result_1)) < 0;
                ctx.R1 = result_1;
// mov.w r0, #2
                var tmp_4 = 0x00000002u;
                ctx.N = (int)tmp_4 < 0;
                ctx.Z = tmp_4 == 0;
                ctx.R0 = tmp_4;
                Cycles += CPUTiming.JumpCycles(0x02003e94, true);ctx.R14 = 0x02003d51;
                Recomp.PushActiveCall(0x02003d50);
                Funcs.FUN_02003E94(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02003d50)) return;
resume_02003d50:
Cycles += CPUTiming.FetchCycles(0x02003d40, 5, true);
// mov.w r0, #1
                ctx.R0 = 0x00000001u;
// lsls r1, r4, #0x18
                var op1_2 = ctx.R4;
                var tmp_6 = op1_2 << 0x18;
                // The carry is the last bit shifted out, bit 32-24=8 of R4. If the callees left R4
                // at 2, R1 becomes 0x02000000 and C becomes 0.
                ctx.C = (op1_2 & (1u << 8)) != 0;
                ctx.R1 = tmp_6;
// mov.w r2, #0x2a
                var tmp_7 = 0x0000002au;
                ctx.N = (int)tmp_7 < 0;
                ctx.Z = tmp_7 == 0;
                ctx.R2 = tmp_7;
                // JumpCycles is given false here, unlike the other calls, so this target is timed
                // as non-Thumb.
                Cycles += CPUTiming.JumpCycles(0x02004114, false);ctx.R14 = 0x02003d5b;
                Recomp.PushActiveCall(0x02003d5a);
                Funcs.FUN_02004114(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02003d5a)) return;
resume_02003d5a:
Cycles += 1L + CPUTiming.FetchCycles(0x02003d40, 1, true);
// Pop {r4, pc}: R4 is restored from SP and the return target is read from SP+4, which undoes the
// prologue's eight-byte frame.
var tmp_8 = ctx.R13;
var addr_1 = tmp_8;
ctx.R4 = Read32(addr_1);
var tmp_9 = Read32(addr_1 + 4);
Cycles -= CPUTiming.SequentialSaving(addr_1, 2, false);
ctx.R13 = tmp_8 + 8;
                Cycles += CPUTiming.JumpCycles(tmp_9, (tmp_9 & 1u) != 0);
                // A target other than the entry return address is followed as an indirect jump,
                // and TailJump then continues from it. A target inside this function's own body,
                // from 0x02003d2e up to 0x02003d5c, throws instead.
                if ((tmp_9 & ~1u) != returnAddr) {
                    if ((tmp_9 & ~1u) >= 0x02003d2e && (tmp_9 & ~1u) < 0x02003d5c) throw Recomp.JumpError("FUN_02003D2C", 0x02003d5a, tmp_9);
                    var tmp_10 = ctx.R14;
                    Recomp.IndirectJump(ctx, tmp_9);
                    Recomp.TailJump(ctx, tmp_10, returnAddr);
                }
                // Bit 0 of the popped target becomes the CPSR T bit (bit 5), the way a Thumb
                // interworking return selects the instruction set.
                ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((tmp_9 & 1u) << 5), 0xFF);
            }
            /// <summary>
            /// Returns in R0 the word at 0x02fffdc4 + 4*R0, so R0 acts as an index into a table of
            /// words. R1 is left holding the byte offset.
            /// </summary>
            public static void FUN_02003D5C(RecompContext ctx) {
Recomp.NoteEntry(0x02003d5c);
                var returnAddr = ctx.R14 & ~1u;
                Cycles += CPUTiming.FetchCycles(0x02003d40, 2, true) + CPUTiming.FetchCycles(0x02003d60, 2, true);
                Recomp.NoteBlock(ctx, 0x02003d5c);
                if (Cycles >= NextEvent) Recomp.HandleEvents(ctx, 0x02003d5c);
// lsls r1, r0, #2
                var op1 = ctx.R0;
                var tmp_11 = op1 << 2;
                ctx.N = (int)tmp_11 < 0;
                ctx.Z = tmp_11 == 0;
                // The carry is bit 30 of R0, the last bit shifted out by a shift of two.
                ctx.C = (op1 & (1u << 30)) != 0;
                ctx.R1 = tmp_11;
                Cycles += CPUTiming.ReadWordCycles(0x02003d64);
                ctx.R0 = 0x02fffdc4;
                // Example: R0=3 gives R1=12 and a load from 0x02fffdd0.
                ctx.R0 = Loads.Word((ctx.R1 + (uint)ctx.R0));
                var tmp_12 = ctx.R14;
                Cycles += CPUTiming.JumpCycles(tmp_12, (tmp_12 & 1u) != 0);
                // Return handling matches the epilogue of FUN_02003D2C, except that the target is
                // R14 itself because nothing was pushed.
                if ((tmp_12 & ~1u) != returnAddr) {
                    if ((tmp_12 & ~1u) >= 0x02003d5e && (tmp_12 & ~1u) < 0x02003d68) throw Recomp.JumpError("FUN_02003D5C", 0x02003d62, tmp_12);
                    var tmp_13 = ctx.R14;
                    Recomp.IndirectJump(ctx, tmp_12);
                    Recomp.TailJump(ctx, tmp_13, returnAddr);
                }
                ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((ctx.R14 & 1u) << 5), 0xFF);
            }
            /// <summary>
            /// Performs the same indexed word lookup as FUN_02003D5C, but over the table at
            /// 0x02fffda0. For example, R0=1 reads 0x02fffda4.
            /// </summary>
            public static void FUN_02003D68(RecompContext ctx) {
Recomp.NoteEntry(0x02003d68);
                var returnAddr = ctx.R14 & ~1u;
                Cycles += CPUTiming.FetchCycles(0x02003d60, 4, true);
                Recomp.NoteBlock(ctx, 0x02003d68);
                if (Cycles >= NextEvent) Recomp.HandleEvents(ctx, 0x02003d68);
// lsls r1, r0, #2
                var op1 = ctx.R0;
                var tmp_14 = op1 << 2;
                ctx.N = (int)tmp_14 < 0;
                ctx.Z = tmp_14 == 0;
                ctx.C = (op1 & (1u << 30)) != 0;
                ctx.R1 = tmp_14;
                Cycles += CPUTiming.ReadWordCycles(0x02003d70);
                ctx.R0 = 0x02fffda0;
                ctx.R0 = Loads.Word((ctx.R1 + (uint)ctx.R0));
                var tmp_15 = ctx.R14;
                Cycles += CPUTiming.JumpCycles(tmp_15, (tmp_15 & 1u) != 0);
                // The return check matches FUN_02003D5C, with the body range from 0x02003d6a up to
                // 0x02003d74.
                if ((tmp_15 & ~1u) != returnAddr) {
                    if ((tmp_15 & ~1u) >= 0x02003d6a && (tmp_15 & ~1u) < 0x02003d74) throw Recomp.JumpError("FUN_02003D68", 0x02003d6e, tmp_15);
                    var tmp_16 = ctx.R14;
                    Recomp.IndirectJump(ctx, tmp_15);
                    Recomp.TailJump(ctx, tmp_16, returnAddr);
                }
                ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((ctx.R14 & 1u) << 5), 0xFF);
            }
        }
    }
}
