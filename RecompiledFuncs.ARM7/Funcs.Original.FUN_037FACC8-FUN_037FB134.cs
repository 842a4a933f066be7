/*
 * Routines that act on an emulated ARM register context. Each one charges cycle costs to
 * Scheduler, runs pending events once the cycle count reaches the next event, and moves data
 * through Memory and Loads. On return, each compares the link value it pops or holds with the one
 * it had on entry. FUN_037FACC8 looks up a record through FUN_037F87C8 and, if one is found, fills
 * it through FUN_037FB748's sibling FUN_027EB748 and two field writes. FUN_037FAD38 picks one of
 * four store sequences from a halfword selector. The last three methods form a countdown loop that
 * polls bit 0x80 of a halfword.
 */
using LibRecomp;
using LibRecomp.ARM7;
using NTRModern.ARM7;
using System;
using System.Runtime.CompilerServices;

namespace RecompiledFuncs.ARM7 {
    public static partial class Funcs {
        public static partial class Original {
            /// <summary>
            /// Inputs are R0 and R1, and R0 is the result. FUN_037F87C8 gets R0 = (word at the
            /// pointer stored at 0x37fad34) + 0x188 and R1 = R1 + 0x22. A zero result returns 0.
            /// Otherwise FUN_027EB748 gets R0 = result + 0x18, R1 = the original R0 and R2 = the
            /// original R1 + 0xc, and the method returns result + 0x10. Example: with R1 = 0x40,
            /// the lookup gets 0x62, FUN_027EB748 gets R2 = 0x4c, and the field at +0x16 becomes
            /// 0x28.
            /// </summary>
            public static void FUN_037FACC8(RecompContext ctx) {
                Recomp.NoteEntry(0x37facc8);
                // The entry link with bit 0 cleared. The exit code compares the popped link
                // against it to decide between a plain return and a jump elsewhere.
                uint ret = ctx.R14 & 0xfffffffeu;
                // While a call chain is being resumed, each TakePendingResume checks one
                // call-return address in this body. A match skips the prologue and continues just
                // after that call, using the stack frame already in place.
                if (Recomp.HasPendingResume) {
                    if (Recomp.TakePendingResume(0x37FACE8)) goto L0;
                    if (Recomp.TakePendingResume(0x37FAD04)) goto L1;
                    if (Recomp.TakePendingResume(0x37FAD2C)) goto L2;
                }

                Scheduler.Cycles += 20;
                Recomp.NoteBlock(ctx, 0x37facc8);
                // The cost is added before the check, so HandleEvents runs when this block's
                // cycles reach Scheduler.NextEvent.
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x37facc8);
                unchecked {
                    uint sp = ctx.R13;
                    // Pushes R4, R5, R6 and the link into 16 bytes below SP in ascending order.
                    // The epilogue at L2 reads them back in the same order, so both blocks must
                    // keep the same offsets and count.
                    uint saveAddress = sp - 16;
                    Memory.Write32(saveAddress + 0, ctx.R4);
                    Memory.Write32(saveAddress + 4, ctx.R5);
                    Memory.Write32(saveAddress + 8, ctx.R6);
                    Memory.Write32(saveAddress + 12, ctx.R14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(saveAddress, 4);
                    ctx.R13 -= 16;
                }
                ctx.R2 = Loads.Word(0x37fad34);
                // R5 and R6 keep the original R1 and R0 across both calls, because they are among
                // the registers saved above.
                ctx.R5 = ctx.R1;
                ctx.R1 = Loads.Word(ctx.R2);
                ctx.R6 = ctx.R0;
                ctx.R0 = ctx.R1 + 0x188;
                ctx.R1 = ctx.R5 + 0x22;
                Scheduler.Cycles += 4;
                {
                    // R14 is set to the address after the call so the callee returns here.
                    // PushActiveCall and PopActiveCall bracket the call. If unwinding is under way
                    // and TryResumeAt does not claim this address, the method returns at once
                    // without running the rest.
                    ctx.R14 = 0x37FACE8;
                    Recomp.PushActiveCall(0x37FACE8);
                    Funcs.FUN_037F87C8(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x37FACE8)) return;
                }
                L0:
                Scheduler.Cycles += 6;
                // N and Z are set from the call result as a compare with zero. R4 keeps the result
                // pointer for the field writes below.
                uint r0 = ctx.R0;
                ctx.N = (int)r0 < 0;
                ctx.Z = r0 == 0;
                ctx.R4 = r0;
                if (ctx.Z) {
                    ctx.R0 = 0;
                }
                // A zero result has already made R0 zero, so the jump to the epilogue returns 0
                // without calling FUN_027EB748.
                if (ctx.Z) {
                    Scheduler.Cycles += 4;
                    goto L2;
                }
                Scheduler.Cycles += 8;
                ctx.R1 = ctx.R6;
                ctx.R0 = ctx.R4 + 0x18;
                ctx.R2 = ctx.R5 + 0xc;
                Scheduler.Cycles += 22;
                {
                    ctx.R14 = 0x37FAD04;
                    Recomp.PushActiveCall(0x37FAD04);
                    Funcs.FUN_027EB748(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x37FAD04)) return;
                }
                L1:
                Scheduler.Cycles += 24;
                // Stores the original R1 minus 0x18, truncated to 16 bits.
                ctx.R0 = ctx.R5 - 0x18;
                Memory.Write16(ctx.R4 + 0x16, (ushort)ctx.R0);
                // Builds the new halfword at +0x1e from two low bytes. The low byte of +0x22
                // becomes the high byte, and the low byte of +0x1e stays low. Example: 0x1234 and
                // 0xabcd give R0 = 0x34 and R1 = 0xcd. 0x34 << 16 is 0x340000, and shifting that
                // right by 8 gives 0x3400, so the result is 0x34cd.
                ctx.R0 = Loads.Halfword(ctx.R4 + 0x22);
                ctx.R1 = Loads.Halfword(ctx.R4 + 0x1e);
                ctx.R0 &= 0xff;
                ctx.R1 &= 0xff;
                ctx.R0 <<= 0x10;
                ctx.R0 = ctx.R1 | (ctx.R0 >> 8);
                Memory.Write16(ctx.R4 + 0x1e, (ushort)ctx.R0);
                ctx.R0 = ctx.R4 + 0x10;
                // Shared epilogue for both the zero and non-zero paths. It restores the four
                // registers pushed by the prologue.
                L2:
                Scheduler.Cycles += 6;
                unchecked {
                    uint sp = ctx.R13;
                    uint loadAddress0 = sp + 0;
                    ctx.R4 = Memory.Read32(loadAddress0 + 0);
                    ctx.R5 = Memory.Read32(loadAddress0 + 4);
                    ctx.R6 = Memory.Read32(loadAddress0 + 8);
                    ctx.R14 = Memory.Read32(loadAddress0 + 12);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(loadAddress0, 4);
                    ctx.R13 += 16;
                }
                uint return0 = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(return0, (return0 & 1) != 0);
                // If the popped link differs from the entry link, a value of 0x37fad2c loops back
                // to L2. Any other address inside this routine's range throws JumpError. Anything
                // else is dispatched by IndirectJump and then TailJump toward ret.
                if ((return0 & 0xfffffffeu) != ret) {
                    if ((return0 & 0xfffffffeu) == 0x37fad2c) goto L2;
                    if ((return0 & 0xfffffffeu) - 0x37facca < 0x6a) throw Recomp.JumpError("FUN_037FACC8", 0x37FAD30, return0);
                    uint jumpReturn = ctx.R14;
                    Recomp.IndirectJump(ctx, return0);
                    Recomp.TailJump(ctx, jumpReturn, ret);
                }
                // Copies bit 0 of the link into CPSR bit 5, the Thumb state bit, so the state
                // matches the return target.
                ctx.WriteCPSR(ctx.CPSR & 0xffffffdfu | ((ctx.R14 & 1) << 5), 0xff);
            }
            /// <summary>
            /// Loads a base pointer from the word at 0x0380fff4 and sets R7 = base + 0x42c. It
            /// calls FUN_037FE800 with R0 = 0, R1 = R7 and R2 = 0xb0. It then zeroes several record
            /// fields, sets two halfwords to 0xffff and dispatches on the halfword at base + 0x350.
            /// Every path ends at L8, which may set bit 0x4000 at R8 + 0x8a.
            /// </summary>
            public static void FUN_037FAD38(RecompContext ctx) {
                Recomp.NoteEntry(0x37fad38);
                uint ret = ctx.R14 & 0xfffffffeu;
                if (Recomp.HasPendingResume) {
                    if (Recomp.TakePendingResume(0x37FAD74)) goto L0;
                    if (Recomp.TakePendingResume(0x37FADC0)) goto L1;
                    if (Recomp.TakePendingResume(0x37FAE24)) goto L2;
                    if (Recomp.TakePendingResume(0x37FAEAC)) goto L3;
                    if (Recomp.TakePendingResume(0x37FAEB0)) goto L4;
                    if (Recomp.TakePendingResume(0x37FAF30)) goto L5;
                    if (Recomp.TakePendingResume(0x37FAF7C)) goto L6;
                    if (Recomp.TakePendingResume(0x37FAF90)) goto L7;
                    if (Recomp.TakePendingResume(0x37FAF98)) goto L8;
                }

                Scheduler.Cycles += 52;
                Recomp.NoteBlock(ctx, 0x37fad38);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x37fad38);
                unchecked {
                    uint sp = ctx.R13;
                    // Saves R3 through R11 and the link in 40 bytes. The epilogue at L8 restores
                    // them in the same order.
                    uint saveAddress = sp - 40;
                    Memory.Write32(saveAddress + 0, ctx.R3);
                    Memory.Write32(saveAddress + 4, ctx.R4);
                    Memory.Write32(saveAddress + 8, ctx.R5);
                    Memory.Write32(saveAddress + 12, ctx.R6);
                    Memory.Write32(saveAddress + 16, ctx.R7);
                    Memory.Write32(saveAddress + 20, ctx.R8);
                    Memory.Write32(saveAddress + 24, ctx.R9);
                    Memory.Write32(saveAddress + 28, ctx.R10);
                    Memory.Write32(saveAddress + 32, ctx.R11);
                    Memory.Write32(saveAddress + 36, ctx.R14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(saveAddress, 10);
                    ctx.R13 -= 40;
                }
                // These registers are set once and read by every case. R7 is the record, R8 and R9
                // point into the same block, R10 and R11 are words stored at R7 + 0x10 and R7 +
                // 0x24, and R5 and R4 are the halfword values written in pairs.
                ctx.R0 = 0x0380fff4;
                ctx.R2 = 0xb0;
                ctx.R6 = Loads.Word(ctx.R0);
                ctx.R0 = 0;
                ctx.R1 = ctx.R6 + 0x2c;
                ctx.R7 = ctx.R1 + 0x400;
                ctx.R1 = ctx.R7;
                ctx.R8 = ctx.R6 + 0x344;
                ctx.R9 = ctx.R6 + 0x31c;
                ctx.R10 = 0x027f0dd0;
                ctx.R5 = 0xb6b8;
                ctx.R11 = 0x027f0f30;
                ctx.R4 = 0x1d46;
                Scheduler.Cycles += 4;
                {
                    ctx.R14 = 0x37FAD74;
                    Recomp.PushActiveCall(0x37FAD74);
                    Funcs.FUN_037FE800(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x37FAD74)) return;
                }
                L0:
                Scheduler.Cycles += 34;
                ctx.R1 = ctx.R6 + 0x400;
                ctx.R0 = 0;
                // R6 + 0x400 + 0x2c equals R7, so this zeroes the halfword at R7 itself.
                Memory.Write16(ctx.R1 + 0x2c, (ushort)ctx.R0);
                Memory.Write32(ctx.R7 + 0xc, ctx.R0);
                Memory.Write16(ctx.R7 + 0x14, (ushort)ctx.R0);
                Memory.Write32(ctx.R7 + 0x20, ctx.R0);
                Memory.Write16(ctx.R7 + 0x28, (ushort)ctx.R0);
                ctx.R1 = 0xffff;
                Memory.Write32(ctx.R7 + 0x34, ctx.R0);
                Memory.Write16(ctx.R7 + 0xa2, (ushort)ctx.R1);
                Memory.Write16(ctx.R7 + 0xa4, (ushort)ctx.R1);
                // The selector is compared with 3. An unsigned value above 3 (C set and Z clear)
                // skips every case and goes straight to L8. Values 0 to 3 use the table.
                ctx.R0 = Loads.Halfword(ctx.R8 + 0xc);
                uint cmp = ctx.R0;
                uint sub = cmp - 3;
                ctx.N = (int)sub < 0;
                ctx.Z = sub == 0;
                ctx.C = cmp >= 3;
                ctx.V = (int)((cmp ^ 3) & (cmp ^ sub)) < 0;
                if (ctx.C && !ctx.Z) {
                    Scheduler.Cycles += 4;
                    goto L8;
                }
                Scheduler.Cycles += 8;
                // Reads the halfword at 0x37fadb8 + 2 × selector and adds it to 0x37fadbc to get
                // the target. Any result outside the four known labels throws SwitchError.
                ctx.R0 = 0x037fadb4 + (ctx.R0 << 1);
                ctx.R0 = Loads.Halfword(ctx.R0 + 4);
                uint d = 0x37fadbc + ctx.R0;
                Scheduler.Cycles += CPUTiming.JumpCycles(d, false);
                switch (d & 0xfffffffeu) {
                    case 0x37fadc0: goto L1;
                    case 0x37fae24: goto L2;
                    case 0x37faeb0: goto L4;
                    case 0x37faf30: goto L5;
                    default: throw Recomp.SwitchError("FUN_037FAD38", 0x37fadb4, d);
                }
                // Stores R2 = 0x04804170 and two values derived from it at R7 + 8, + 0x1c and +
                // 0x30. Example: 0x04804170 − 0x148 = 0x04804028 and 0x04804170 − 0x170 =
                // 0x04804000. It then writes R5/R4 halfword pairs to fixed addresses, sets R8 +
                // 0x8a to 8 and leaves R1 = 1 for L7.
                L1:
                Scheduler.Cycles += 66;
                ctx.R2 = 0x04804170;
                ctx.R1 = 0x04804026;
                Memory.Write32(ctx.R7 + 8, ctx.R2);
                ctx.R0 = ctx.R2 - 0x148;
                Memory.Write32(ctx.R7 + 0x1c, ctx.R0);
                ctx.R0 = ctx.R2 - 0x170;
                Memory.Write32(ctx.R7 + 0x30, ctx.R0);
                Memory.Write32(ctx.R7 + 0x10, ctx.R10);
                ctx.R0 = 0x027f13d0;
                Memory.Write32(ctx.R7 + 0x24, ctx.R11);
                Memory.Write32(ctx.R7 + 0x38, ctx.R0);
                ctx.R0 = ctx.R2 - 0x14c;
                Memory.Write16(ctx.R0, (ushort)ctx.R5);
                Memory.Write16(ctx.R1, (ushort)ctx.R4);
                ctx.R0 = ctx.R1 + 0x148;
                Memory.Write16(ctx.R2 - 4, (ushort)ctx.R5);
                Memory.Write16(ctx.R0, (ushort)ctx.R4);
                ctx.R1 = ctx.R2 + 0x620;
                Memory.Write16(ctx.R1, (ushort)ctx.R5);
                ctx.R0 = 0x04804792;
                ctx.R1 = 1;
                Memory.Write16(ctx.R0, (ushort)ctx.R4);
                ctx.R0 = 8;
                Memory.Write16(ctx.R8 + 0x8a, (ushort)ctx.R0);
                Scheduler.Cycles += 4;
                goto L7;
                // This case also fills R7 + 0x80 and R7 + 0x44 and writes more R5/R4 pairs. It
                // sets R8 + 0x8a to 0x208 and calls FUN_027F1C70 with R0 = 0x04804334 − 0xfc =
                // 0x04804238 and R1 = 0x208. R6 is overwritten here, which is harmless because the
                // base is not read again.
                L2:
                Scheduler.Cycles += 88;
                ctx.R2 = 0x04804aa0;
                ctx.R1 = 0x04804334;
                Memory.Write32(ctx.R7 + 8, ctx.R2);
                ctx.R0 = ctx.R2 - 0x148;
                Memory.Write32(ctx.R7 + 0x1c, ctx.R0);
                Memory.Write32(ctx.R7 + 0x30, ctx.R1);
                Memory.Write32(ctx.R7 + 0x10, ctx.R10);
                ctx.R0 = 0x027f1434;
                Memory.Write32(ctx.R7 + 0x24, ctx.R11);
                Memory.Write32(ctx.R7 + 0x38, ctx.R0);
                ctx.R0 = ctx.R1 - 0xfc;
                Memory.Write32(ctx.R7 + 0x80, ctx.R0);
                ctx.R6 = ctx.R1 - 0x334;
                Memory.Write32(ctx.R7 + 0x44, ctx.R6);
                ctx.R6 = ctx.R1 - 0x100;
                Memory.Write16(ctx.R6, (ushort)ctx.R5);
                Memory.Write16(ctx.R1 - 0xfe, (ushort)ctx.R4);
                Memory.Write16(ctx.R1 - 4, (ushort)ctx.R5);
                Memory.Write16(ctx.R1 - 2, (ushort)ctx.R4);
                ctx.R1 = ctx.R1 + 0x620;
                ctx.R3 = 0x04804956;
                Memory.Write16(ctx.R1, (ushort)ctx.R5);
                Memory.Write16(ctx.R3, (ushort)ctx.R4);
                Memory.Write16(ctx.R2 - 4, (ushort)ctx.R5);
                ctx.R1 = ctx.R3 + 0x148;
                Memory.Write16(ctx.R1, (ushort)ctx.R4);
                ctx.R2 = ctx.R2 + 0x620;
                ctx.R1 = 0x048050c2;
                Memory.Write16(ctx.R2, (ushort)ctx.R5);
                Memory.Write16(ctx.R1, (ushort)ctx.R4);
                ctx.R1 = 0x208;
                Memory.Write16(ctx.R8 + 0x8a, (ushort)ctx.R1);
                Memory.Write32(ctx.R7 + 0x80, ctx.R0);
                Scheduler.Cycles += 22;
                {
                    ctx.R14 = 0x37FAEAC;
                    Recomp.PushActiveCall(0x37FAEAC);
                    Funcs.FUN_027F1C70(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x37FAEAC)) return;
                }
                // After the call, this path goes to L8 and skips the halfword write at L7.
                L3:
                Scheduler.Cycles += 2;
                Scheduler.Cycles += 4;
                goto L8;
                // This case also fills R7 + 0x58 and R7 + 0x6c. It leaves R1 = 0x048045d8 + 0x620
                // and R0 = 0x04804bfa for the pair written at L6.
                L4:
                Scheduler.Cycles += 84;
                ctx.R0 = 0x048045d8;
                ctx.R3 = 0x04804000;
                Memory.Write32(ctx.R7 + 8, ctx.R0);
                ctx.R1 = ctx.R0 - 0x148;
                Memory.Write32(ctx.R7 + 0x1c, ctx.R1);
                ctx.R1 = ctx.R0 - 0x170;
                Memory.Write32(ctx.R7 + 0x30, ctx.R1);
                Memory.Write32(ctx.R7 + 0x10, ctx.R10);
                ctx.R1 = 0x027f13d0;
                Memory.Write32(ctx.R7 + 0x24, ctx.R11);
                Memory.Write32(ctx.R7 + 0x38, ctx.R1);
                Memory.Write32(ctx.R7 + 0x58, ctx.R3);
                ctx.R1 = ctx.R3 + 0x234;
                Memory.Write32(ctx.R7 + 0x6c, ctx.R1);
                ctx.R1 = ctx.R3 + 0x230;
                Memory.Write16(ctx.R1, (ushort)ctx.R5);
                ctx.R2 = 0x04804232;
                ctx.R1 = ctx.R0 - 0x174;
                Memory.Write16(ctx.R2, (ushort)ctx.R4);
                Memory.Write16(ctx.R1, (ushort)ctx.R5);
                ctx.R1 = ctx.R2 + 0x234;
                Memory.Write16(ctx.R1, (ushort)ctx.R4);
                ctx.R1 = ctx.R0 - 0x14c;
                Memory.Write16(ctx.R1, (ushort)ctx.R5);
                ctx.R1 = ctx.R2 + 0x25c;
                Memory.Write16(ctx.R1, (ushort)ctx.R4);
                Memory.Write16(ctx.R0 - 4, (ushort)ctx.R5);
                ctx.R1 = ctx.R2 + 0x3a4;
                Memory.Write16(ctx.R1, (ushort)ctx.R4);
                ctx.R1 = ctx.R0 + 0x620;
                ctx.R0 = 0x04804bfa;
                Scheduler.Cycles += 4;
                goto L6;
                // Makes the same stores as L1. Instead of finishing, it sets R0 and R1 and falls
                // into L6, so R8 + 0x8a gets 0x108 and L7 writes 0xd.
                L5:
                Scheduler.Cycles += 54;
                ctx.R2 = 0x04804170;
                ctx.R1 = 0x04804026;
                Memory.Write32(ctx.R7 + 8, ctx.R2);
                ctx.R0 = ctx.R2 - 0x148;
                Memory.Write32(ctx.R7 + 0x1c, ctx.R0);
                ctx.R0 = ctx.R2 - 0x170;
                Memory.Write32(ctx.R7 + 0x30, ctx.R0);
                Memory.Write32(ctx.R7 + 0x10, ctx.R10);
                ctx.R0 = 0x027f13d0;
                Memory.Write32(ctx.R7 + 0x24, ctx.R11);
                Memory.Write32(ctx.R7 + 0x38, ctx.R0);
                ctx.R0 = ctx.R2 - 0x14c;
                Memory.Write16(ctx.R0, (ushort)ctx.R5);
                Memory.Write16(ctx.R1, (ushort)ctx.R4);
                ctx.R0 = ctx.R1 + 0x148;
                Memory.Write16(ctx.R2 - 4, (ushort)ctx.R5);
                Memory.Write16(ctx.R0, (ushort)ctx.R4);
                ctx.R0 = 0x04804792;
                ctx.R1 = ctx.R2 + 0x620;
                // Shared by L4 and L5. It writes R5 to [R1] and R4 to [R0], then sets R8 + 0x8a to
                // 0x108.
                L6:
                Scheduler.Cycles += 10;
                Memory.Write16(ctx.R1, (ushort)ctx.R5);
                Memory.Write16(ctx.R0, (ushort)ctx.R4);
                ctx.R0 = 0x108;
                Memory.Write16(ctx.R8 + 0x8a, (ushort)ctx.R0);
                ctx.R1 = 0xd;
                // Writes R1, which is 1 from L1 or 0xd from L6, to the fixed halfword address.
                L7:
                Scheduler.Cycles += 8;
                ctx.R0 = 0x048080ae;
                Memory.Write16(ctx.R0, (ushort)ctx.R1);
                // Every path reaches L8, including an out-of-range selector. The three conditional
                // blocks share the Z flag set here. If the halfword at R9 + 0x18 is non-zero, bit
                // 0x4000 is ORed into R8 + 0x8a. Example: 0x108 becomes 0x4108.
                L8:
                Scheduler.Cycles += 18;
                ctx.R0 = Loads.Halfword(ctx.R9 + 0x18);
                uint ckC = ctx.R0;
                uint cmpC = 0;
                uint subC = ckC - cmpC;
                ctx.N = (int)subC < 0;
                ctx.Z = subC == 0;
                ctx.C = ckC >= cmpC;
                ctx.V = (int)((ckC ^ cmpC) & (ckC ^ subC)) < 0;
                if (!ctx.Z) {
                    Scheduler.Cycles += 2;
                    ctx.R0 = Loads.Halfword(ctx.R8 + 0x8a);
                }
                if (!ctx.Z) {
                    ctx.R0 = ctx.R0 | 0x4000;
                }
                if (!ctx.Z) {
                    Memory.Write16(ctx.R8 + 0x8a, (ushort)ctx.R0);
                }
                uint stackTop = ctx.R13;
                uint return0 = stackTop;
                ctx.R3 = Memory.Read32(return0);
                ctx.R4 = Memory.Read32(return0 + 4);
                ctx.R5 = Memory.Read32(return0 + 8);
                ctx.R6 = Memory.Read32(return0 + 12);
                ctx.R7 = Memory.Read32(return0 + 16);
                ctx.R8 = Memory.Read32(return0 + 20);
                ctx.R9 = Memory.Read32(return0 + 24);
                ctx.R10 = Memory.Read32(return0 + 28);
                ctx.R11 = Memory.Read32(return0 + 32);
                ctx.R14 = Memory.Read32(return0 + 36);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(return0, 10);
                ctx.R13 += 40;
                // A link other than the entry one jumps to a matching label in this routine. Any
                // other address inside the routine's range throws JumpError, and external
                // addresses go through IndirectJump and then TailJump.
                uint return1 = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(return1, (return1 & 1) != 0);
                if ((return1 & 0xfffffffeu) != ret) {
                    switch (return1 & 0xfffffffeu) {
                        case 0x37fadc0: goto L1;
                        case 0x37fae24: goto L2;
                        case 0x37faeb0: goto L4;
                        case 0x37faf30: goto L5;
                        case 0x37faf7c: goto L6;
                        case 0x37faf90: goto L7;
                        case 0x37faf98: goto L8;
                    }
                    if ((return1 & 0xfffffffeu) - 0x37fad3a < 0x2ca) throw Recomp.JumpError("FUN_037FAD38", 0x37FAFB0, return1);
                    uint jumpReturn = ctx.R14;
                    Recomp.IndirectJump(ctx, return1);
                    Recomp.TailJump(ctx, jumpReturn, ret);
                }
                ctx.WriteCPSR(ctx.CPSR & 0xffffffdfu | ((ctx.R14 & 1) << 5), 0xff);
            }
            /// <summary>
            /// Sets R1 to the word read from 0x37fb140, which is the halfword address to poll, and
            /// R2 = 0xfa0, which is 4000 tries. It then enters FUN_037FB134 with the link
            /// unchanged, so the loop's return goes straight to this routine's caller.
            /// </summary>
            public static void FUN_037FB118(RecompContext ctx) {
                Recomp.NoteEntry(0x37fb118);
                uint ret = ctx.R14 & 0xfffffffeu;
                Scheduler.Cycles += 8;
                Recomp.NoteBlock(ctx, 0x37fb118);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x37fb118);
                ctx.R1 = Loads.Word(0x37fb140);
                ctx.R2 = 0xfa0;
                Scheduler.Cycles += 4;
                {
                    uint jumpReturn = ctx.R14;
                    Funcs.FUN_037FB134(ctx);
                    Recomp.TailJump(ctx, jumpReturn, ret);
                }
            }
            /// <summary>
            /// Runs one loop step. It reads the halfword at R1 into R0. If bit 0x80 is set, it
            /// returns with that value still in R0. Otherwise it decrements R2 and re-enters
            /// FUN_037FB134, which adds two nested C# calls for each try.
            /// </summary>
            public static void static_1_037FB124(RecompContext ctx) {
                Recomp.NoteEntry(0x37fb124);
                uint ret = ctx.R14 & 0xfffffffeu;
                Scheduler.Cycles += 8;
                Recomp.NoteBlock(ctx, 0x37fb124);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x37fb124);
                ctx.R0 = Loads.Halfword(ctx.R1);
                uint t0 = ctx.R0 & 0x80;
                ctx.N = (int)t0 < 0;
                ctx.Z = t0 == 0;
                if (!ctx.Z) {
                    uint ret0 = ctx.R14;
                    Scheduler.Cycles += CPUTiming.JumpCycles(ret0, (ret0 & 1) != 0);
                    if ((ret0 & 0xfffffffeu) != ret) {
                        // A set bit returns through the link. A link inside this routine's own
                        // range throws JumpError, and any other mismatch uses IndirectJump and
                        // then TailJump.
                        if ((ret0 & 0xfffffffeu) - 0x37FB126 < 14) throw Recomp.JumpError("static_1_037FB124", 0x37FB12C, ret0);
                        uint jumpReturn = ctx.R14;
                        Recomp.IndirectJump(ctx, ret0);
                        Recomp.TailJump(ctx, jumpReturn, ret);
                    }
                    ctx.WriteCPSR(ctx.CPSR & 0xffffffdfu | ((ctx.R14 & 1) << 5), 0xff);
                    return;
                }
                Scheduler.Cycles += 2;
                ctx.R2 = ctx.R2 - 1;
                Funcs.FUN_037FB134(ctx);
            }
            /// <summary>
            /// Tests the loop counter. A non-zero R2 continues with static_1_037FB124, and zero
            /// returns through the link. If the count runs out, R0 holds the last halfword read,
            /// with bit 0x80 clear. If R2 is already 0 on entry, it returns at once and leaves R0
            /// unchanged. Example: with R2 = 1 and bit 0x80 clear, R2 becomes 0 and the next test
            /// returns.
            /// </summary>
            public static void FUN_037FB134(RecompContext ctx) {
                Recomp.NoteEntry(0x37fb134);
                uint ret = ctx.R14 & 0xfffffffeu;
                Scheduler.Cycles += 4;
                Recomp.NoteBlock(ctx, 0x37fb134);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x37fb134);
                uint ckC = ctx.R2;
                uint cmpC = 0;
                uint subC = ckC - cmpC;
                ctx.N = (int)subC < 0;
                ctx.Z = subC == 0;
                ctx.C = ckC >= cmpC;
                // Comparing with 0 always leaves C set and V clear, so only Z decides the branch.
                ctx.V = (int)((ckC ^ cmpC) & (ckC ^ subC)) < 0;
                if (!ctx.Z) {
                    Scheduler.Cycles += 4;
                    {
                        uint jumpReturn = ctx.R14;
                        Funcs.static_1_037FB124(ctx);
                        Recomp.TailJump(ctx, jumpReturn, ret);
                    }
                    return;
                }
                Scheduler.Cycles += 2;
                uint ret0 = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(ret0, (ret0 & 1) != 0);
                if ((ret0 & 0xfffffffeu) != ret) {
                    // A link inside this routine's range throws JumpError. Any other mismatched
                    // link is followed by IndirectJump and then TailJump.
                    if ((ret0 & 0xfffffffeu) - 0x37FB136 < 10) throw Recomp.JumpError("FUN_037FB134", 0x37FB13C, ret0);
                    uint jumpReturn = ctx.R14;
                    Recomp.IndirectJump(ctx, ret0);
                    Recomp.TailJump(ctx, jumpReturn, ret);
                }
                ctx.WriteCPSR(ctx.CPSR & 0xffffffdfu | ((ctx.R14 & 1) << 5), 0xff);
            }
        }
    }
}
