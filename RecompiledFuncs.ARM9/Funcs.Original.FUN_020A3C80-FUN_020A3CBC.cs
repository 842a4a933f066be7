/*
 * Two Thumb routines run on a RecompContext holding the ARM registers and flags. Each takes an
 * object pointer in R0, keeps it in a callee-saved register, and acts only when the halfword at
 * object+0x78 equals 0xFFFF. FUN_020A3C80 sets bit 0x4 of the word at 0x68, calls the function
 * pointer stored at offset 0x18 of the table whose address is the object's first word, clears the
 * halfword at 0x90 and calls FUN_0202489C. FUN_020A3CBC clears bit 0x2 of that word, calls
 * FUN_020C4B80, FUN_020247D8 and FUN_020950E4, and calls FUN_020A3B2C only when bit 0x20 of the
 * word at 0x68 is clear. Both charge Scheduler.Cycles per block and can re-enter at a call's
 * return point through the pending-resume labels. Both end in an epilogue that pops the return
 * address and then returns, re-enters the body, or jumps elsewhere.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Recomp;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Keeps R4 in an 8-byte frame with R14. On the path that skips the work, R0 is 0 at
        /// return; otherwise R0 holds whatever FUN_0202489C leaves there.
        /// </summary>
        public static void FUN_020A3C80(RecompContext ctx)
        {
            NoteEntry(0x020A3C80);
            // The caller's return address with the Thumb bit cleared; the epilogue compares the
            // popped word against it to tell an ordinary return from a jump elsewhere.
            var retOff = ctx.R14 & ~1u;
            uint tmp40;
            // A pending resume restarts at a branch target, after a call, or at the epilogue,
            // skipping the prologue and the entry event check.
            if (HasPendingResume)
            {
                if (TakePendingResume(0x020A3C92)) goto L_a3c92;
                if (TakePendingResume(0x020A3C94)) goto L_a3c94;
                if (TakePendingResume(0x020A3CA8)) goto L_a3ca8;
                if (TakePendingResume(0x020A3CB6)) goto L_a3cb6;
            }
            (Scheduler.Cycles) += CPUTiming.FetchCycles(0x020A3C80, 7, true);
            NoteBlock(ctx, 0x020A3C80);
            // Pending scheduler events are serviced at entry once the accumulated cycles reach
            // NextEvent.
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x020A3C80);
            // Pushes R4 then R14 at SP-8, lowest register at the lowest address, and
            // SequentialSaving credits the two consecutive accesses before SP is lowered.
            var tmp22 = ctx.R13;
            var tmp23 = tmp22 - 0x08;
            Memory.Write32(tmp23, ctx.R4);
            Memory.Write32(tmp23 + 4, ctx.R14);
            (Scheduler.Cycles) -= CPUTiming.SequentialSaving(tmp23, 2, true);
            ctx.R13 = tmp22 - 0x08;
            // R4 keeps the object pointer across the calls below, because R0 is reused for
            // arguments and results.
            ctx.R4 = ctx.R0;
            ctx.R0 += 0x78;
            ctx.R1 = (System.UInt32)Loads.Halfword(ctx.R0);
            (Scheduler.Cycles) += CPUTiming.ReadWordCycles(0x020A3CB8);
            ctx.R0 = (System.UInt32)0xFFFF;
            {
                // Only Z is computed, the single flag the following branch reads.
                var tmp21 = ctx.R1 - ctx.R0;
                ctx.Z = tmp21 == 0;
            }
            // Turns the comparison into 0 or 1 in R0: a halfword of 0xFFFF yields 1, anything
            // else, e.g. 0x0003, goes to L_a3c92 and yields 0.
            if (!ctx.Z)
            {
                (Scheduler.Cycles) += CPUTiming.JumpCycles(0x020A3C92, true);
                goto L_a3c92;
            }
            (Scheduler.Cycles) += CPUTiming.FetchCycles(0x020A3C80, 2, true);
            ctx.R0 = (System.UInt32)0x1;
            (Scheduler.Cycles) += CPUTiming.JumpCycles(0x020A3C94, true);
            goto L_a3c94;
        L_a3c92:
            (Scheduler.Cycles) += CPUTiming.FetchCycles(0x020A3C80, 1, true);
            ctx.R0 = (System.UInt32)0x0;
        L_a3c94:
            (Scheduler.Cycles) += CPUTiming.FetchCycles(0x020A3C80, 2, true);
            {
                var tmp24 = ctx.R0;
                var tmp25 = 0x0;
                var tmp26 = tmp24 - tmp25;
                // With R0 limited to 0 or 1, Z is set only for 0, which sends the function
                // straight to the epilogue with R0 still 0.
                ctx.N = (int)tmp26 < 0; ctx.Z = tmp26 == 0; ctx.C = tmp24 >= tmp25; ctx.V = ((int)(tmp24 ^ tmp25) & (int)(tmp24 ^ tmp26)) < 0;
            }
            if (ctx.Z)
            {
                (Scheduler.Cycles) += CPUTiming.JumpCycles(0x020A3CB6, true);
                goto L_a3cb6;
            }
            (Scheduler.Cycles) += CPUTiming.FetchCycles(0x020A3C80, 4, true) + CPUTiming.FetchCycles(0x020A3CA0, 4, true);
            // Read-modify-write of the word at object+0x68 that sets 0x4 and keeps the other bits,
            // e.g. 0x11 becomes 0x15.
            ctx.R1 = (System.UInt32)Loads.Word(ctx.R4 + 0x68);
            ctx.R0 = (System.UInt32)0x4;
            ctx.R0 = ctx.R0 | ctx.R1;
            Memory.Write32(ctx.R4 + 0x68, ctx.R0);
            {
                var tmp31 = ctx.R4;
                var tmp32 = 0x0u;
                var tmp27 = tmp31;
                var tmp28 = tmp32;
                var tmp29 = tmp27 + tmp28;
                // Adding 0 copies R4 to R0 with flags: N and Z follow the pointer, while C and V
                // always end false because a zero addend can neither carry nor overflow.
                ctx.N = (int)tmp29 < 0; ctx.Z = tmp29 == 0; ctx.C = tmp29 < tmp27; ctx.V = (~((int)(tmp27 ^ tmp28)) & (int)(tmp27 ^ tmp29)) < 0;
                ctx.R0 = tmp29;
            }
            // Two dependent loads: the object's first word is a table address, and the word at
            // table+0x18 is the call target.
            ctx.R1 = (System.UInt32)Loads.Word(ctx.R0);
            ctx.R1 = (System.UInt32)Loads.Word((uint)ctx.R1 + 0x18);
            var tmp33 = (uint)ctx.R1;
            // Bit 0 set marks a Thumb return; cleared it is 0x020A3CA8, the label that both the
            // callee's return and a resume reach.
            ctx.R14 = 0x020A3CA9;
            (Scheduler.Cycles) += CPUTiming.JumpCycles(tmp33, (tmp33 & 1) != 0);
            ctx.R14 = 0x020A3CA9;
            { LookupFunc(tmp33)(ctx); if (IsUnwinding && !TryResumeAt(0x020A3CA8)) return; }
        L_a3ca8:
            (Scheduler.Cycles) += CPUTiming.FetchCycles(0x020A3CA0, 7, true);
            // Stores zero to the halfword at object+0x90, then passes the object in R0 to
            // FUN_0202489C.
            ctx.R0 = ctx.R4;
            ctx.R1 = 0x0;
            ctx.R0 += 0x90;
            Memory.Write16(ctx.R0, (System.UInt16)ctx.R1);
            {
                var tmp34 = ctx.R4;
                var tmp35 = 0x0u;
                var tmp30 = tmp34;
                var tmp36 = tmp35;
                var tmp37 = tmp30 + tmp36;
                ctx.N = (int)tmp37 < 0; ctx.Z = tmp37 == 0; ctx.C = tmp37 < tmp30; ctx.V = (~((int)(tmp30 ^ tmp36)) & (int)(tmp30 ^ tmp37)) < 0;
                ctx.R0 = tmp37;
            }
            (Scheduler.Cycles) += CPUTiming.JumpCycles(0x0202489C, true);
            ctx.R14 = 0x020A3CB7;
            // PushActiveCall and PopActiveCall bracket the direct call with its return point
            // 0x020A3CB6, which is also the label checked when unwinding.
            PushActiveCall(0x020A3CB6); Funcs.FUN_0202489C(ctx); PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020A3CB6)) return;
        L_a3cb6:
            {
                uint tmp38, tmp39, tmp41;
                // Pops R4 and the return word. The loop repeats only when the popped address is
                // 0x020A3CB6, the epilogue itself; popping 0x020A3C92, 0x020A3C94 or 0x020A3CA8
                // resumes inside the body.
                do
                {
                    (Scheduler.Cycles) += 1 + CPUTiming.FetchCycles(0x020A3CA0, 1, true);
                    tmp38 = ctx.R13;
                    tmp39 = tmp38;
                    ctx.R4 = Memory.Read32(tmp39);
                    tmp40 = Memory.Read32(tmp39 + 4);
                    (Scheduler.Cycles) -= CPUTiming.SequentialSaving(tmp39, 2, false);
                    ctx.R13 = tmp38 + 0x08;
                    (Scheduler.Cycles) += CPUTiming.JumpCycles(tmp40, (tmp40 & 1) != 0);
                    // A popped address equal to the caller's return address, bit 0 ignored, is an
                    // ordinary return.
                    if (unchecked((int)(tmp40 & ~1u)) == (int)((uint)retOff)) goto L_retOut;
                    tmp41 = tmp40 & ~1u;
                    // Addresses up to 0x020A3C94 that match no label leave the loop for the range
                    // check below.
                    if (tmp41 <= 0x020A3C94)
                    {
                        switch (tmp41)
                        {
                            case 0x020A3C92: goto L_a3c92;
                            case 0x020A3C94: goto L_a3c94;
                        }
                        break;
                    }
                    if (tmp41 == 0x020A3CA8) goto L_a3ca8;
                } while (tmp41 == 0x020A3CB6);
                // 0x020A3C82 + 0x3A = 0x020A3CBC, so any other popped address from 0x020A3C82
                // through 0x020A3CBB lands inside the function without a label and raises
                // JumpError; lower addresses wrap to large unsigned values and pass the test.
                if (unchecked((uint)(tmp40 & ~1u) - 0x020A3C82 < 0x3A)) throw JumpError("FUN_020A3C80", 0x020A3CB6, tmp40);
                {
                    // An address outside the function goes through IndirectJump, then TailJump
                    // with the R14 captured before that jump and the original return offset.
                    var tmp42 = ctx.R14;
                    IndirectJump(ctx, (uint)tmp40);
                    TailJump(ctx, tmp42, (uint)retOff);
                }
            }
        L_retOut: ;
            // Copies bit 0 of the popped return address into CPSR bit 5, the Thumb state bit,
            // writing all fields.
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((tmp40 & 1u) << 5), 0xFF);
        }
        /// <summary>
        /// Saves R2–R6 and R14 in a 24-byte frame. The two low slots that hold R2 and R3 double as
        /// the outgoing stack words for FUN_020A3B2C, so R2 and R3 are restored from whatever those
        /// slots hold at exit.
        /// </summary>
        public static void FUN_020A3CBC(RecompContext ctx)
        {
            NoteEntry(0x020A3CBC);
            var retOff = ctx.R14 & ~1u;
            uint tmp53;
            // Resume points are the three branch targets and the return of each of the four calls;
            // 0x020A3D30 is both the last call's return and the epilogue.
            if (HasPendingResume)
            {
                if (TakePendingResume(0x020A3CCE)) goto L_a3cce;
                if (TakePendingResume(0x020A3CD0)) goto L_a3cd0;
                if (TakePendingResume(0x020A3CE6)) goto L_a3ce6;
                if (TakePendingResume(0x020A3CF8)) goto L_a3cf8;
                if (TakePendingResume(0x020A3D04)) goto L_a3d04;
                if (TakePendingResume(0x020A3D10)) goto L_a3d10;
                if (TakePendingResume(0x020A3D30)) goto L_a3d30;
            }
            (Scheduler.Cycles) += CPUTiming.FetchCycles(0x020A3CA0, 2, true) + CPUTiming.FetchCycles(0x020A3CC0, 5, true);
            NoteBlock(ctx, 0x020A3CBC);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x020A3CBC);
            // Six registers are stored upward from SP-0x18, R2 at the lowest address and R14 at
            // +0x14.
            var tmp22 = ctx.R13;
            var tmp23 = tmp22 - 0x18;
            Memory.Write32(tmp23, ctx.R2);
            Memory.Write32(tmp23 + 4, ctx.R3);
            Memory.Write32(tmp23 + 8, ctx.R4);
            Memory.Write32(tmp23 + 0xC, ctx.R5);
            Memory.Write32(tmp23 + 0x10, ctx.R6);
            Memory.Write32(tmp23 + 0x14, ctx.R14);
            (Scheduler.Cycles) -= CPUTiming.SequentialSaving(tmp23, 6, true);
            ctx.R13 = tmp22 - 0x18;
            // R5 keeps the object pointer for the rest of the function.
            ctx.R5 = ctx.R0;
            ctx.R0 += 0x78;
            ctx.R1 = (System.UInt32)Loads.Halfword(ctx.R0);
            (Scheduler.Cycles) += CPUTiming.ReadWordCycles(0x020A3D34);
            ctx.R0 = (System.UInt32)0xFFFF;
            {
                var tmp21 = ctx.R1 - ctx.R0;
                ctx.Z = tmp21 == 0;
            }
            if (!ctx.Z)
            {
                (Scheduler.Cycles) += CPUTiming.JumpCycles(0x020A3CCE, true);
                goto L_a3cce;
            }
            (Scheduler.Cycles) += CPUTiming.FetchCycles(0x020A3CC0, 2, true);
            ctx.R0 = (System.UInt32)0x1;
            (Scheduler.Cycles) += CPUTiming.JumpCycles(0x020A3CD0, true);
            goto L_a3cd0;
        L_a3cce:
            (Scheduler.Cycles) += CPUTiming.FetchCycles(0x020A3CC0, 1, true);
            ctx.R0 = (System.UInt32)0x0;
        L_a3cd0:
            (Scheduler.Cycles) += CPUTiming.FetchCycles(0x020A3CC0, 2, true);
            {
                var tmp24 = ctx.R0;
                var tmp25 = 0x0;
                var tmp26 = tmp24 - tmp25;
                ctx.N = (int)tmp26 < 0; ctx.Z = tmp26 == 0; ctx.C = tmp24 >= tmp25; ctx.V = ((int)(tmp24 ^ tmp25) & (int)(tmp24 ^ tmp26)) < 0;
            }
            // A halfword other than 0xFFFF leaves R0 at 0, and the function only restores its
            // frame.
            if (ctx.Z)
            {
                (Scheduler.Cycles) += CPUTiming.JumpCycles(0x020A3D30, true);
                goto L_a3d30;
            }
            (Scheduler.Cycles) += CPUTiming.FetchCycles(0x020A3CC0, 6, true) + CPUTiming.FetchCycles(0x020A3CE0, 3, true);
            // BIC clears 0x2 in the word at object+0x68 and keeps the rest, e.g. 0x0F becomes
            // 0x0D.
            ctx.R1 = (System.UInt32)Loads.Word(ctx.R5 + 0x68);
            ctx.R0 = (System.UInt32)0x2;
            ctx.R1 = ctx.R1 & ~ctx.R0;
            Memory.Write32(ctx.R5 + 0x68, ctx.R1);
            {
                var tmp31 = ctx.R5;
                var tmp32 = 0x0u;
                var tmp27 = tmp31;
                var tmp28 = tmp32;
                var tmp29 = tmp27 + tmp28;
                ctx.N = (int)tmp29 < 0; ctx.Z = tmp29 == 0; ctx.C = tmp29 < tmp27; ctx.V = (~((int)(tmp27 ^ tmp28)) & (int)(tmp27 ^ tmp29)) < 0;
                ctx.R0 = tmp29;
            }
            // R4 becomes 1 by adding 0 to R1, so C and V are clear. As a callee-saved register, R4
            // carries this default "skip FUN_020A3B2C" value past the calls.
            ctx.R1 = (System.UInt32)0x1;
            var tmp33 = (ctx.R1 + 0x0) + 0x0;
            ctx.N = (int)tmp33 < 0; ctx.Z = tmp33 == 0; ctx.C = (tmp33 < ctx.R1); ctx.V = (~((int)((ctx.R1) ^ (uint)0)) & (int)((ctx.R1) ^ (uint)(tmp33))) < 0;
            ctx.R4 = (uint)tmp33;
            (Scheduler.Cycles) += CPUTiming.JumpCycles(0x020C4B80, true);
            ctx.R14 = 0x020A3CE7;
            // FUN_020C4B80 receives the object in R0 and 1 in R1.
            PushActiveCall(0x020A3CE6); Funcs.FUN_020C4B80(ctx); PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020A3CE6)) return;
        L_a3ce6:
            (Scheduler.Cycles) += CPUTiming.FetchCycles(0x020A3CE0, 9, true);
            ctx.R0 = ctx.R5;
            // R6 is zeroed here; it feeds the halfword store below and later the 0 copied into R4.
            ctx.R6 = 0x0;
            ctx.R0 += 0x90;
            Memory.Write16(ctx.R0, (System.UInt16)ctx.R6);
            {
                var tmp34 = ctx.R5;
                var tmp35 = 0x0u;
                var tmp30 = tmp34;
                var tmp36 = tmp35;
                var tmp37 = tmp30 + tmp36;
                ctx.N = (int)tmp37 < 0; ctx.Z = tmp37 == 0; ctx.C = tmp37 < tmp30; ctx.V = (~((int)(tmp30 ^ tmp36)) & (int)(tmp30 ^ tmp37)) < 0;
                ctx.R0 = tmp37;
            }
            // FUN_020247D8 gets R0 = object, R1 = 2 and R2 = 0. The ADDS of zeros leaves Z set and
            // N, C and V clear.
            ctx.R1 = (System.UInt32)0x2;
            var tmp38 = (0x0 + 0x0) + 0x0;
            ctx.N = (int)tmp38 < 0; ctx.Z = tmp38 == 0; ctx.C = (tmp38 < 0x0); ctx.V = (~((int)((0x0) ^ (uint)0)) & (int)((0x0) ^ (uint)(tmp38))) < 0;
            ctx.R2 = (uint)tmp38;
            (Scheduler.Cycles) += CPUTiming.JumpCycles(0x020247D8, true);
            ctx.R14 = 0x020A3CF9;
            PushActiveCall(0x020A3CF8); Funcs.FUN_020247D8(ctx); PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020A3CF8)) return;
        L_a3cf8:
            (Scheduler.Cycles) += CPUTiming.FetchCycles(0x020A3CE0, 4, true) + CPUTiming.FetchCycles(0x020A3D00, 2, true);
            // 0x46 << 2 = 0x118, so FUN_020950E4 gets the object in R0 and the address
            // object+0x118 in R1.
            ctx.R1 = (System.UInt32)0x46;
            ctx.R1 = ctx.R1 << 2;
            ctx.R0 = ctx.R5;
            {
                var tmp39 = ctx.R5;
                var tmp40 = ctx.R1;
                var tmp27 = tmp39;
                var tmp28 = tmp40;
                var tmp29 = tmp27 + tmp28;
                ctx.N = (int)tmp29 < 0; ctx.Z = tmp29 == 0; ctx.C = tmp29 < tmp27; ctx.V = (~((int)(tmp27 ^ tmp28)) & (int)(tmp27 ^ tmp29)) < 0;
                ctx.R1 = tmp29;
            }
            (Scheduler.Cycles) += CPUTiming.JumpCycles(0x020950E4, true);
            ctx.R14 = 0x020A3D05;
            PushActiveCall(0x020A3D04); Funcs.FUN_020950E4(ctx); PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020A3D04)) return;
        L_a3d04:
            (Scheduler.Cycles) += CPUTiming.FetchCycles(0x020A3D00, 5, true);
            ctx.R0 = (System.UInt32)Loads.Word(ctx.R5 + 0x68);
            // Shifting left 26 then right 31 isolates bit 5 (0x20) of the word at object+0x68:
            // 0x20 gives 1, 0x1F gives 0.
            ctx.R0 = ctx.R0 << 26;
            ctx.R0 = ctx.R0 >> 31;
            {
                var tmp41 = (uint)ctx.R0;
                var tmp42 = 0x1;
                var tmp43 = tmp41 - tmp42;
                ctx.Z = tmp43 == 0;
            }
            // When bit 5 is set, R4 keeps 1; otherwise R4 takes R6's 0.
            if (ctx.Z)
            {
                (Scheduler.Cycles) += CPUTiming.JumpCycles(0x020A3D10, true);
                goto L_a3d10;
            }
            (Scheduler.Cycles) += CPUTiming.FetchCycles(0x020A3D00, 1, true);
            ctx.R4 = (System.UInt32)ctx.R6;
        L_a3d10:
            (Scheduler.Cycles) += CPUTiming.FetchCycles(0x020A3D00, 2, true);
            {
                var tmp44 = ctx.R4;
                var tmp45 = 0x0;
                var tmp46 = tmp44 - tmp45;
                ctx.N = (int)tmp46 < 0; ctx.Z = tmp46 == 0; ctx.C = tmp44 >= tmp45; ctx.V = ((int)(tmp44 ^ tmp45) & (int)(tmp44 ^ tmp46)) < 0;
            }
            // A nonzero R4 skips to the epilogue, so FUN_020A3B2C runs only when bit 5 is clear.
            if (!ctx.Z)
            {
                (Scheduler.Cycles) += CPUTiming.JumpCycles(0x020A3D30, true);
                goto L_a3d30;
            }
            (Scheduler.Cycles) += CPUTiming.FetchCycles(0x020A3D00, 6, true) + CPUTiming.FetchCycles(0x020A3D20, 8, true);
            // Stores 6 to the halfword at object+0x96, then writes 0 and 1 into the two stack
            // words at SP and SP+4, the stack-passed arguments.
            ctx.R0 = ctx.R5;
            ctx.R1 = 0x6;
            ctx.R0 += 0x96;
            Memory.Write16(ctx.R0, (System.UInt16)ctx.R1);
            ctx.R2 = (System.UInt32)0x0;
            Memory.Write32(ctx.R13, ctx.R2);
            ctx.R3 = (System.UInt32)0x1;
            Memory.Write32(ctx.R13 + 0x4, ctx.R3);
            ctx.R1 = (System.UInt32)0x96;
            // R1 reloads object+0x96 with sign extension from 16 bits, reading back the 6 stored
            // just above.
            ctx.R1 = (System.UInt32)Loads.SignedHalfword(ctx.R5 + ctx.R1);
            {
                var tmp47 = ctx.R5;
                var tmp48 = 0x0u;
                var tmp49 = tmp47 + tmp48;
                ctx.V = ((int)(tmp47 ^ tmp49) & (int)(tmp48 ^ tmp49)) < 0;
                ctx.R0 = tmp49;
            }
            // R3 = 1 << 12 = 0x1000. C takes bit 20 of the old R3, the last bit shifted out, which
            // is 0 for R3 = 1.
            var tmp50 = ctx.R3 << 0xC;
            ctx.N = (int)tmp50 < 0; ctx.Z = tmp50 == 0; ctx.C = ((uint)ctx.R3 & 0x00100000u) != 0; ctx.R3 = tmp50;
            (Scheduler.Cycles) += CPUTiming.JumpCycles(0x020A3B2C, true);
            ctx.R14 = 0x020A3D31;
            // FUN_020A3B2C receives R0 = object, R1 = 6, R2 = 0, R3 = 0x1000 and the two stack
            // words.
            PushActiveCall(0x020A3D30); Funcs.FUN_020A3B2C(ctx); PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020A3D30)) return;
        L_a3d30:
            {
                uint tmp51, tmp52, tmp54;
                // Pops R2–R6 and the return word. The loop repeats only for 0x020A3D30; popping
                // 0x020A3CCE, 0x020A3CD0 or 0x020A3D10 resumes inside the body.
                do
                {
                    (Scheduler.Cycles) += 1 + CPUTiming.FetchCycles(0x020A3D20, 1, true);
                    tmp51 = ctx.R13;
                    tmp52 = tmp51;
                    ctx.R2 = Memory.Read32(tmp52);
                    ctx.R3 = Memory.Read32(tmp52 + 4);
                    ctx.R4 = Memory.Read32(tmp52 + 8);
                    ctx.R5 = Memory.Read32(tmp52 + 0xC);
                    ctx.R6 = Memory.Read32(tmp52 + 0x10);
                    tmp53 = Memory.Read32(tmp52 + 0x14);
                    (Scheduler.Cycles) -= CPUTiming.SequentialSaving(tmp52, 6, false);
                    ctx.R13 = tmp51 + 0x18;
                    (Scheduler.Cycles) += CPUTiming.JumpCycles(tmp53, (tmp53 & 1) != 0);
                    if (unchecked((int)(tmp53 & ~1u)) == (int)((uint)retOff)) goto L_retOut;
                    tmp54 = tmp53 & ~1u;
                    if (tmp54 <= 0x020A3CD0)
                    {
                        switch (tmp54)
                        {
                            case 0x020A3CCE: goto L_a3cce;
                            case 0x020A3CD0: goto L_a3cd0;
                        }
                        break;
                    }
                    if (tmp54 == 0x020A3D10) goto L_a3d10;
                } while (tmp54 == 0x020A3D30);
                // 0x020A3CBE + 0x7A = 0x020A3D38, so unlabeled popped addresses from 0x020A3CBE
                // through 0x020A3D37 raise JumpError.
                if (unchecked((uint)(tmp53 & ~1u) - 0x020A3CBE < 0x7A)) throw JumpError("FUN_020A3CBC", 0x020A3D30, tmp53);
                {
                    var tmp55 = ctx.R14;
                    IndirectJump(ctx, (uint)tmp53);
                    TailJump(ctx, tmp55, (uint)retOff);
                }
            }
        L_retOut: ;
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((tmp53 & 1u) << 5), 0xFF);
        }
    }
}
