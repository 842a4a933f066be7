/*
 * Runs the guest routine at 0x020A6944 against the ARM9 register context: it pushes R4–R6 and LR,
 * reserves 0x20 bytes of locals, keeps the incoming R0 in R5, and calls FUN_020B0034 with the word
 * at R0+0x28. The first word of the block that call returns picks a branch. Each recognised value
 * builds a two-word record in the locals whose first word is 0x05000004, passes R5 and the record
 * to FUN_020B0008, and then hands the record to FUN_020A414C. Other values pass R5 and a fixed
 * constant to FUN_020B0008. Every path meets the shared epilogue, which normally returns 1; the
 * exception is the path where FUN_020A6288 yields zero, which returns the result of FUN_020A5B64.
 * Scheduler.Cycles is charged for each fetch, literal load and jump, and each guest call is
 * bracketed so an unwind can either resume at the label after it or leave the method early.
 */
using NTRModern.ARM9;
using LibRecomp;
using LibRecomp.ARM9;
using System.Runtime.CompilerServices;

namespace RecompiledFuncs.ARM9 {
    public static unsafe partial class Funcs {
        public static partial class Original {
            /// <summary>
            /// Takes its argument in ctx.R0 and the caller's return address in ctx.R14, leaves the
            /// result in ctx.R0, and restores R4–R6 and SP before a normal return.
            /// </summary>
            public static void FUN_020A6944(RecompContext ctx) {
                Recomp.NoteEntry(0x020A6944);
                // Keeps the caller's return address with bit 0 cleared; the epilogue compares the
                // popped LR against it to tell a plain return from a jump elsewhere.
                var @return = ctx.R14 & ~1u;
                // Resumption switchboard; skipped during normal execution.
                if (Recomp.HasPendingResume) {
                    // Each test names one return address inside this method, and the first match
                    // jumps straight to its label, skipping the prologue. The code at those labels
                    // reads R5, R4, R6 and the locals at SP, so the frame must already stand as it
                    // did when the unwind began.
                    if (Recomp.TakePendingResume(0x020A6950)) goto resume_target_0x020A6950;
                    if (Recomp.TakePendingResume(0x020A6966)) goto resume_target_0x020A6966;
                    if (Recomp.TakePendingResume(0x020A696E)) goto resume_target_0x020A696E;
                    if (Recomp.TakePendingResume(0x020A6988)) goto resume_target_0x020A6988;
                    if (Recomp.TakePendingResume(0x020A699A)) goto resume_target_0x020A699A;
                    if (Recomp.TakePendingResume(0x020A699C)) goto resume_target_0x020A699C;
                    if (Recomp.TakePendingResume(0x020A699E)) goto resume_target_0x020A699E;
                    if (Recomp.TakePendingResume(0x020A69AE)) goto resume_target_0x020A69AE;
                    if (Recomp.TakePendingResume(0x020A69B4)) goto resume_target_0x020A69B4;
                    if (Recomp.TakePendingResume(0x020A69B8)) goto resume_target_0x020A69B8;
                    if (Recomp.TakePendingResume(0x020A69BE)) goto resume_target_0x020A69BE;
                    if (Recomp.TakePendingResume(0x020A69C6)) goto resume_target_0x020A69C6;
                    if (Recomp.TakePendingResume(0x020A69C8)) goto resume_target_0x020A69C8;
                    if (Recomp.TakePendingResume(0x020A69D4)) goto resume_target_0x020A69D4;
                    if (Recomp.TakePendingResume(0x020A69D6)) goto resume_target_0x020A69D6;
                    if (Recomp.TakePendingResume(0x020A69E0)) goto resume_target_0x020A69E0;
                    if (Recomp.TakePendingResume(0x020A69E6)) goto resume_target_0x020A69E6;
                    if (Recomp.TakePendingResume(0x020A69E8)) goto resume_target_0x020A69E8;
                    if (Recomp.TakePendingResume(0x020A69EC)) goto resume_target_0x020A69EC;
                    if (Recomp.TakePendingResume(0x020A69EE)) goto resume_target_0x020A69EE;
                    if (Recomp.TakePendingResume(0x020A69F8)) goto resume_target_0x020A69F8;
                    if (Recomp.TakePendingResume(0x020A69FA)) goto resume_target_0x020A69FA;
                    if (Recomp.TakePendingResume(0x020A69FE)) goto resume_target_0x020A69FE;
                    if (Recomp.TakePendingResume(0x020A6A0A)) goto resume_target_0x020A6A0A;
                    if (Recomp.TakePendingResume(0x020A6A12)) goto resume_target_0x020A6A12;
                    if (Recomp.TakePendingResume(0x020A6A14)) goto resume_target_0x020A6A14;
                }
                // The block's fetch cost is charged before any work, then NoteBlock and the event
                // check run at this block boundary, so due scheduler events are handled before the
                // prologue writes memory.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020A6940, 6, true);
                Recomp.NoteBlock(ctx, 0x020A6944);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020A6944);
                {
                    var sp = ctx.R13;
                    // This mirrors a push of R4, R5, R6 and LR into the 16 bytes below SP in
                    // ascending register order. The epilogue reads them back from sp, sp+4, sp+8
                    // and sp+12 after undoing the local area.
                    var address = sp - 16;
                    Memory.Write32(address, ctx.R4);
                    Memory.Write32(address + 4, ctx.R5);
                    Memory.Write32(address + 8, ctx.R6);
                    Memory.Write32(address + 12, ctx.R14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(address, 4, true);
                    ctx.R13 = sp - 16;
                    // The 0x20 bytes of locals hold up to four two-word records, at SP+0x0, +0x8,
                    // +0x10 and +0x18; each one is filled by a different branch below.
                    ctx.R13 -= 0x20;
                    var r2 = ctx.R0;
                    var r12 = 0u;
                    var r3 = r2 + r12;
                    ctx.N = (int)r3 < 0;
                    ctx.Z = r3 == 0;
                    ctx.C = r3 < r2;
                    ctx.V = (int)((r2 ^ r3) & (r12 ^ r3)) < 0;
                    // Adding zero copies R0 into R5 with the flags of a flag-setting move: N and Z
                    // follow the value, and C and V come out false because an add of 0 cannot
                    // carry or overflow. R5 keeps this pointer for the rest of the method.
                    ctx.R5 = r3;
                    // The argument in R1 is the word at offset 0x28 of the object, while R0 still
                    // holds the object pointer itself.
                    ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 0x28);
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020B0034, true);
                    // The odd value 0x20A6951 gives the callee a Thumb-state return to 0x020A6950,
                    // the label just after this call.
                    ctx.R14 = 0x20A6951;
                    Recomp.PushActiveCall(0x020A6950u);
                    Funcs.FUN_020B0034(ctx);
                    Recomp.PopActiveCall();
                    // If the callee left an unwind in progress, TryResumeAt decides whether
                    // execution continues at 0x020A6950. When it refuses, the method returns at
                    // once without the epilogue, so the pushed registers and locals stay on the
                    // emulated stack.
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A6950u)) return;
                }
                resume_target_0x020A6950:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020A6940, 4, true);
                // R0 now holds what FUN_020B0034 returned. The block's first word selects the
                // branch, and its second word (at R0+4) is read by some of the branches.
                ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R0);
                // The charge names the literal's address, 0x020A6A18, while the constant itself is
                // written in directly on the next line. Each later ReadWordCycles call pairs with
                // the literal that follows it in the same way.
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020A6A18);
                ctx.R4 = 0x05000004;
                {
                    var r1 = ctx.R1;
                    var r12 = ctx.R4;
                    var r3 = r1 - r12;
                    ctx.N = (int)r3 < 0;
                    ctx.Z = r3 == 0;
                    ctx.V = (int)((r1 ^ r12) & (r1 ^ r3)) < 0;
                    // This is a signed greater-than test. For example, R1 = 0x08000010 gives r3 =
                    // 0x0300000C, which is nonzero and positive with no overflow, so control goes
                    // to the 696E branch.
                    if (!ctx.Z && ctx.N == ctx.V) { Scheduler.Cycles += CPUTiming.JumpCycles(0x020A696E, true); goto resume_target_0x020A696E; }
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020A6940, 3, true);
                    ctx.R2 = ctx.R4 - 2;
                    var r0 = ctx.R1;
                    var r3_4 = ctx.R2;
                    var r1_2 = r0 - r3_4;
                    ctx.N = (int)r1_2 < 0;
                    ctx.Z = r1_2 == 0;
                    ctx.V = (int)((r0 ^ r3_4) & (r0 ^ r1_2)) < 0;
                    // This is a signed less-than test against 0x05000002. For example, R1 =
                    // 0x01000008 gives 0xFC000006, so N is true; V is false because (0x0400000A &
                    // 0xFD00000E) is positive, so N != V and control goes to 6966.
                    if (ctx.N != ctx.V) { Scheduler.Cycles += CPUTiming.JumpCycles(0x020A6966, true); goto resume_target_0x020A6966; }
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020A6940, 1, true);
                    // A value equal to 0x05000002 joins the 69C8 branch.
                    if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x020A69C8, true); goto resume_target_0x020A69C8; }
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020A6960, 2, true);
                    // Only 0x05000003 and 0x05000004 reach this point. The subtraction updates Z
                    // alone, so 0x05000004 goes to 69C8 and 0x05000003 falls through to the
                    // default path at 6A0A.
                    var r1_3 = ctx.R1 - ctx.R4;
                    ctx.Z = r1_3 == 0;
                    if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x020A69C8, true); goto resume_target_0x020A69C8; }
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020A6960, 1, true);
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020A6A0A, true); goto resume_target_0x020A6A0A;
                }
                resume_target_0x020A6966:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020A6960, 3, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020A6A1C);
                ctx.R2 = 0x01000008;
                {
                    // Among values below 0x05000002, only 0x01000008 has its own branch; every
                    // other one takes the default at 6A0A.
                    var r2 = ctx.R1 - ctx.R2;
                    ctx.Z = r2 == 0;
                    if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x020A69EE, true); goto resume_target_0x020A69EE; }
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020A6960, 1, true);
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020A6A0A, true); goto resume_target_0x020A6A0A;
                }
                resume_target_0x020A696E:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020A6960, 3, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020A6A20);
                ctx.R2 = 0x08000010;
                {
                    var r2 = ctx.R1 - ctx.R2;
                    ctx.Z = r2 == 0;
                    // Among values above 0x05000004, only 0x08000010 continues here; every other
                    // one takes the default.
                    if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x020A6A0A, true); goto resume_target_0x020A6A0A; }
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020A6960, 6, true)
                    + CPUTiming.FetchCycles(0x020A6980, 4, true);
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020A6A24);
                    ctx.R1 = 0x01000001;
                    // This builds the record at SP+0x18 as {0x01000001, 0}. R6 keeps its address,
                    // so FUN_020A6288 receives it in R1 and the zero-result path can pass it to
                    // FUN_020A414C.
                    ctx.R6 = ctx.R13 + 0x18;
                    Memory.Write32(ctx.R13 + 0x18, ctx.R1);
                    ctx.R1 = 0x0;
                    Memory.Write32(ctx.R13 + 0x1c, ctx.R1);
                    ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0 + 0x4);
                    ctx.R1 = ctx.R6;
                    var r0_2 = ctx.R0;
                    var r12_2 = 0x1cu;
                    // R0 becomes the block's second word plus 0x1C. C is set only when the sum
                    // wraps; for example, 0xFFFFFFF0 + 0x1C gives 0x0000000C, which is below the
                    // original value.
                    var r0_3 = r0_2 + r12_2;
                    ctx.N = (int)r0_3 < 0;
                    ctx.Z = r0_3 == 0;
                    ctx.C = r0_3 < r0_2;
                    ctx.V = (int)((r0_2 ^ r0_3) & (r12_2 ^ r0_3)) < 0;
                    ctx.R0 = r0_3;
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020A6288, true);
                    ctx.R14 = 0x20A6989;
                    Recomp.PushActiveCall(0x020A6988u);
                    Funcs.FUN_020A6288(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A6988u)) return;
                }
                resume_target_0x020A6988:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020A6980, 2, true);
                {
                    var r0 = ctx.R0;
                    ctx.Z = r0 == 0;
                    // A zero result from FUN_020A6288 takes the 69B8 path; that path ends by
                    // returning the result of FUN_020A5B64.
                    if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x020A69B8, true); goto resume_target_0x020A69B8; }
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020A6980, 4, true);
                    // The first word of the SP+0x18 record is read back. It was stored as
                    // 0x01000001, so the equality with 0x05000002 below holds only if that word
                    // was rewritten after the store.
                    ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 0x18);
                    ctx.R0 = ctx.R4 - 2;
                    var r1_4 = ctx.R1;
                    var r12_6 = ctx.R0;
                    var r0_9 = r1_4 - r12_6;
                    ctx.N = (int)r0_9 < 0;
                    ctx.Z = r0_9 == 0;
                    ctx.C = r1_4 >= r12_6;
                    ctx.V = (int)((r1_4 ^ r12_6) & (r1_4 ^ r0_9)) < 0;
                    if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x020A699C, true); goto resume_target_0x020A699C; }
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020A6980, 3, true);
                    // When the first word is 0x05000002, the record's second word is passed
                    // through FUN_020182C8 and the result replaces it in R0.
                    ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 0x1c);
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020182C8, false);
                    ctx.R14 = 0x20A699B;
                    Recomp.PushActiveCall(0x020A699Au);
                    Funcs.FUN_020182C8(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A699Au)) return;
                }
                resume_target_0x020A699A:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020A6980, 1, true);
                // Both this path and the one at 699C reach 699E with R0 holding the value for the
                // next record's second word.
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020A699E, true); goto resume_target_0x020A699E;
                resume_target_0x020A699C:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020A6980, 1, true);
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 0x1c);
                resume_target_0x020A699E:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020A6980, 1, true)
                + CPUTiming.FetchCycles(0x020A69A0, 7, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020A6A18);
                ctx.R1 = 0x05000004;
                // This builds the record at SP+0x10 as {0x05000004, R0}. R4 keeps its address
                // across the next call, relying on the callee preserving R4 as the ARM calling
                // convention requires.
                ctx.R4 = ctx.R13 + 0x10;
                Memory.Write32(ctx.R13 + 0x10, ctx.R1);
                Memory.Write32(ctx.R13 + 0x14, ctx.R0);
                ctx.R0 = ctx.R5;
                {
                    var r3_6 = ctx.R4;
                    var r2_2 = 0x0u;
                    var r1_5 = r3_6 + r2_2;
                    ctx.N = (int)r1_5 < 0;
                    ctx.Z = r1_5 == 0;
                    ctx.C = r1_5 < r3_6;
                    ctx.V = (int)((r3_6 ^ r1_5) & (r2_2 ^ r1_5)) < 0;
                    ctx.R1 = r1_5;
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020B0008, true);
                    ctx.R14 = 0x20A69AF;
                    Recomp.PushActiveCall(0x020A69AEu);
                    // FUN_020B0008 receives the object pointer from R5 in R0 and the record
                    // address in R1.
                    Funcs.FUN_020B0008(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A69AEu)) return;
                }
                resume_target_0x020A69AE:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020A69A0, 3, true);
                {
                    var r3_8 = ctx.R4;
                    var r2_3 = 0x0u;
                    var r1_7 = r3_8 + r2_3;
                    ctx.N = (int)r1_7 < 0;
                    ctx.Z = r1_7 == 0;
                    ctx.C = r1_7 < r3_8;
                    ctx.V = (int)((r3_8 ^ r1_7) & (r2_3 ^ r1_7)) < 0;
                    // The same SP+0x10 record then goes to FUN_020A414C as its only argument.
                    ctx.R0 = r1_7;
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020A414C, true);
                    ctx.R14 = 0x20A69B5;
                    Recomp.PushActiveCall(0x020A69B4u);
                    Funcs.FUN_020A414C(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A69B4u)) return;
                }
                resume_target_0x020A69B4:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020A69A0, 2, true);
                // Next the SP+0x18 record is handed to FUN_020A414C through the shared call at
                // 69E8, after which the method returns 1.
                ctx.R0 = ctx.R13 + 0x18;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020A69E8, true); goto resume_target_0x020A69E8;
                resume_target_0x020A69B8:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020A69A0, 3, true);
                {
                    var r6 = ctx.R6;
                    var r2_4 = 0x0u;
                    var r0_11 = r6 + r2_4;
                    ctx.N = (int)r0_11 < 0;
                    ctx.Z = r0_11 == 0;
                    ctx.C = r0_11 < r6;
                    ctx.V = (int)((r6 ^ r0_11) & (r2_4 ^ r0_11)) < 0;
                    // R6 still equals SP+0x18 because it is preserved across FUN_020A6288, so this
                    // path passes the record built before that call to FUN_020A414C.
                    ctx.R0 = r0_11;
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020A414C, true);
                    ctx.R14 = 0x20A69BF;
                    Recomp.PushActiveCall(0x020A69BEu);
                    Funcs.FUN_020A414C(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A69BEu)) return;
                }
                resume_target_0x020A69BE:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020A69A0, 1, true)
                + CPUTiming.FetchCycles(0x020A69C0, 3, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020A6A28);
                ctx.R1 = 0x0210938E;
                {
                    var r4 = ctx.R5;
                    var r2_6 = 0x0u;
                    var r0_14 = r4 + r2_6;
                    ctx.N = (int)r0_14 < 0;
                    ctx.Z = r0_14 == 0;
                    ctx.C = r0_14 < r4;
                    ctx.V = (int)((r4 ^ r0_14) & (r2_6 ^ r0_14)) < 0;
                    // FUN_020A5B64 receives R5 and the constant 0x0210938E. Its R0 result passes
                    // unchanged through the epilogue as this method's return value, making this
                    // the one path that does not return 1.
                    ctx.R0 = r0_14;
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020A5B64, true);
                    ctx.R14 = 0x20A69C7;
                    Recomp.PushActiveCall(0x020A69C6u);
                    Funcs.FUN_020A5B64(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A69C6u)) return;
                }
                resume_target_0x020A69C6:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020A69C0, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020A6A14, true); goto resume_target_0x020A6A14;
                resume_target_0x020A69C8:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020A69C0, 4, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020A6A2C);
                ctx.R2 = 0x05000002;
                // R0 still points at the block returned by FUN_020B0034, and R1 here is either
                // 0x05000002 or 0x05000004. The block's second word is loaded first, and only in
                // the 0x05000002 case does it pass through FUN_020182C8.
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0 + 0x4);
                {
                    var r1 = ctx.R1;
                    var r2 = ctx.R2;
                    var r3 = r1 - r2;
                    ctx.N = (int)r3 < 0;
                    ctx.Z = r3 == 0;
                    ctx.C = r1 >= r2;
                    ctx.V = (int)((r1 ^ r2) & (r1 ^ r3)) < 0;
                    if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x020A69D6, true); goto resume_target_0x020A69D6; }
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020A69C0, 2, true);
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020182C8, false);
                    ctx.R14 = 0x20A69D5;
                    Recomp.PushActiveCall(0x020A69D4u);
                    Funcs.FUN_020182C8(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A69D4u)) return;
                }
                resume_target_0x020A69D4:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020A69C0, 1, true);
                // Control falls into 69D6 after the branch cost is charged; no goto is needed
                // because the label follows directly.
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020A69D6, true);
                resume_target_0x020A69D6:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020A69C0, 5, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020A6A18);
                ctx.R1 = 0x05000004;
                Memory.Write32(ctx.R13 + 0xc, ctx.R0);
                Memory.Write32(ctx.R13 + 0x8, ctx.R1);
                ctx.R0 = ctx.R5;
                // This builds the record at SP+0x8 as {0x05000004, R0}, with R4 pointing at it for
                // the shared tail below.
                ctx.R4 = ctx.R13 + 0x8;
                // This shared tail is reached by falling through from 69D6 and by the backward
                // jump from the 0x01000008 path. It is a block boundary, so NoteBlock and the
                // event check run on each entry.
                resume_target_0x020A69E0:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020A69E0, 3, true);
                Recomp.NoteBlock(ctx, 0x020A69E0);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020A69E0);
                {
                    var r3 = ctx.R4;
                    var r2 = 0x0u;
                    var r1 = r3 + r2;
                    ctx.N = (int)r1 < 0;
                    ctx.Z = r1 == 0;
                    ctx.C = r1 < r3;
                    ctx.V = (int)((r3 ^ r1) & (r2 ^ r1)) < 0;
                    ctx.R1 = r1;
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020B0008, true);
                    ctx.R14 = 0x20A69E7;
                    Recomp.PushActiveCall(0x020A69E6u);
                    // FUN_020B0008 receives R5 and whichever record R4 points at, either SP+0x8 or
                    // SP+0x0.
                    Funcs.FUN_020B0008(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A69E6u)) return;
                }
                resume_target_0x020A69E6:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020A69E0, 1, true);
                {
                    var r3 = ctx.R4;
                    var r2 = 0x0u;
                    var r1 = r3 + r2;
                    ctx.N = (int)r1 < 0;
                    ctx.Z = r1 == 0;
                    ctx.C = r1 < r3;
                    ctx.V = (int)((r3 ^ r1) & (r2 ^ r1)) < 0;
                    // R0 is set to the same record address, so the shared FUN_020A414C call below
                    // processes the record just passed to FUN_020B0008.
                    ctx.R0 = r1;
                }
                resume_target_0x020A69E8:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020A69E0, 2, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020A414C, true);
                ctx.R14 = 0x20A69ED;
                Recomp.PushActiveCall(0x020A69ECu);
                // This one call site serves both the 0x08000010 path, which enters with R0 =
                // SP+0x18, and the tail above, which enters with R0 = R4.
                Funcs.FUN_020A414C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A69ECu)) return;
                resume_target_0x020A69EC:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020A69E0, 1, true);
                // Every path through this call ends at 6A12, which returns 1.
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020A6A12, true); goto resume_target_0x020A6A12;
                resume_target_0x020A69EE:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020A69E0, 3, true);
                // For the 0x01000008 case, the block's second word is reduced to 0 or 1: any
                // nonzero value, for example 0x20, becomes 1, and zero stays 0. The result then
                // goes through FUN_020182C8.
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0 + 0x4);
                {
                    var r0 = ctx.R0;
                    var r1 = 0x0u;
                    var r3 = r0 - r1;
                    ctx.Z = r3 == 0;
                    ctx.C = r0 >= r1;
                    ctx.V = (int)((r0 ^ r1) & (r0 ^ r3)) < 0;
                    if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x020A69F8, true); goto resume_target_0x020A69F8; }
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020A69E0, 2, true);
                    var r0_21 = 0x1u;
                    ctx.N = (int)r0_21 < 0;
                    ctx.Z = r0_21 == 0;
                    ctx.R0 = r0_21;
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020A69FA, true); goto resume_target_0x020A69FA;
                }
                resume_target_0x020A69F8:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020A69E0, 1, true);
                {
                    var r0_24 = 0x0u;
                    ctx.N = (int)r0_24 < 0;
                    ctx.Z = r0_24 == 0;
                    ctx.R0 = r0_24;
                }
                resume_target_0x020A69FA:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020A69E0, 2, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020182C8, false);
                ctx.R14 = 0x20A69FF;
                Recomp.PushActiveCall(0x020A69FEu);
                Funcs.FUN_020182C8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A69FEu)) return;
                resume_target_0x020A69FE:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020A69E0, 1, true)
                + CPUTiming.FetchCycles(0x020A6A00, 5, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020A6A18);
                ctx.R1 = 0x05000004;
                Memory.Write32(ctx.R13 + 0x4, ctx.R0);
                // This builds the record at SP+0x0 as {0x05000004, R0}. R4 points at it, and
                // control jumps back to 69E0 to reuse the shared tail.
                Memory.Write32(ctx.R13, ctx.R1);
                ctx.R0 = ctx.R5;
                ctx.R4 = ctx.R13;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020A69E0, true); goto resume_target_0x020A69E0;
                resume_target_0x020A6A0A:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020A6A00, 4, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020A6A30);
                ctx.R1 = 0x021A75F8;
                {
                    var r4_2 = ctx.R5;
                    var r2_10 = 0x0u;
                    var r0_29 = r4_2 + r2_10;
                    ctx.N = (int)r0_29 < 0;
                    ctx.Z = r0_29 == 0;
                    ctx.C = r0_29 < r4_2;
                    ctx.V = (int)((r4_2 ^ r0_29) & (r2_10 ^ r0_29)) < 0;
                    // The default path passes R5 and the constant 0x021A75F8 to FUN_020B0008
                    // instead of a record address, and it never calls FUN_020A414C.
                    ctx.R0 = r0_29;
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020B0008, true);
                    ctx.R14 = 0x20A6A13;
                    Recomp.PushActiveCall(0x020A6A12u);
                    Funcs.FUN_020B0008(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A6A12u)) return;
                }
                resume_target_0x020A6A12:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020A6A00, 1, true);
                {
                    var r1_11 = 0x1u;
                    ctx.N = (int)r1_11 < 0;
                    ctx.Z = r1_11 == 0;
                    // Sets the return value to 1 for every path that converges here.
                    ctx.R0 = r1_11;
                }
                resume_target_0x020A6A14:
                uint target;
                {
                    Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020A6A00, 2, true);
                    // The 0x20-byte local area is released first, so SP again points at the saved
                    // R4 and the four words pushed in the prologue are read back in push order.
                    ctx.R13 += 0x20;
                    var sp = ctx.R13;
                    ctx.R4 = Memory.Read32(sp);
                    ctx.R5 = Memory.Read32(sp + 4);
                    ctx.R6 = Memory.Read32(sp + 8);
                    // The saved LR is popped into target rather than into PC, so the code below
                    // can decide where control goes.
                    target = Memory.Read32(sp + 12);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(sp, 4, false);
                    ctx.R13 = sp + 16;
                    Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
                    // The usual case: the popped address matches the caller's, so the method
                    // leaves through return_to_caller.
                    if ((target & ~1u) == @return) goto return_to_caller;
                    // A popped address that names one of this method's labels continues at that
                    // label inside this method.
                    switch (target & ~1u) {
                        case 0x020A6966: goto resume_target_0x020A6966;
                        case 0x020A696E: goto resume_target_0x020A696E;
                        case 0x020A699C: goto resume_target_0x020A699C;
                        case 0x020A699E: goto resume_target_0x020A699E;
                        case 0x020A69B8: goto resume_target_0x020A69B8;
                        case 0x020A69C8: goto resume_target_0x020A69C8;
                        case 0x020A69D6: goto resume_target_0x020A69D6;
                        case 0x020A69E0: goto resume_target_0x020A69E0;
                        case 0x020A69E8: goto resume_target_0x020A69E8;
                        case 0x020A69EE: goto resume_target_0x020A69EE;
                        case 0x020A69F8: goto resume_target_0x020A69F8;
                        case 0x020A69FA: goto resume_target_0x020A69FA;
                        case 0x020A6A0A: goto resume_target_0x020A6A0A;
                        case 0x020A6A12: goto resume_target_0x020A6A12;
                        case 0x020A6A14: goto resume_target_0x020A6A14;
                    }
                    // Any other address between 0x020A6946 and 0x020A6A34 has no matching label,
                    // so it raises JumpError instead of being followed.
                    if ((target & ~1u) >= 0x020A6946 && (target & ~1u) < 0x020A6A34) throw Recomp.JumpError("FUN_020A6944", 0x020A6A16, target);
                    var @return_2 = ctx.R14;
                    // An address outside the method runs through IndirectJump. TailJump then
                    // receives both the LR value as it stood before that jump and this method's
                    // own return address.
                    Recomp.IndirectJump(ctx, target);
                    Recomp.TailJump(ctx, @return_2, @return);
                }
                return_to_caller:
                ctx.WriteCPSR(ctx.CPSR & ~0x0020u | ((target & 1) << 5), 0xff);
            }
        }
    }
}
