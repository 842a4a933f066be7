/*
 * Takes the node at the head of a linked list whose base is at 0x03805634, and handles it if its
 * 64-bit key has been reached. First it writes a 16-bit zero to an I/O address, calls FUN_037FBE0C
 * with 16, ORs 16 into the word at 0x0380fff8, and calls FUN_037FDADC. The R1:R0 result of that
 * call is compared with the head node's +16:+12 pair. If the head is due, it is unlinked, its
 * callback at +0 is called with the word at +4, and it may be passed to FUN_037FDC7C. In every
 * case except an empty list, FUN_037FDB90 is then called with the current head.
 */
using System.Runtime.CompilerServices;
using NTRModern;
using NTRModern.ARM7;
using LibRecomp;
using LibRecomp.ARM7;

using static LibRecomp.ARM7.Loads;

namespace RecompiledFuncs.ARM7;

public static partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// Entry: 037fdf14, Exit: 037fdffc
        /// </summary>
        public static void FUN_037FDF14(RecompContext ctx) {
            Recomp.NoteEntry(0x037FDF14);
            uint ctx_r14 = ctx.R14 & 0xFFFFFFFE;

            // Each pending resume address matches a label after a call. Resuming there skips the
            // prologue and the hardware writes.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x37FDF2C)) goto L_037fdf2c;
                if (Recomp.TakePendingResume(0x37FDF40)) goto L_037fdf40;
                if (Recomp.TakePendingResume(0x37FDF6C)) goto L_037fdf6c;
                if (Recomp.TakePendingResume(0x37FDFAC)) goto L_037fdfac;
                if (Recomp.TakePendingResume(0x37FDFD4)) goto L_037fdfd4;
                if (Recomp.TakePendingResume(0x37FDFE4)) goto L_037fdfe4;
                if (Recomp.TakePendingResume(0x37FDFE8)) goto L_037fdfe8;
            }
            Scheduler.Cycles += 16; Recomp.NoteBlock(ctx, 0x037FDF14); if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x037FDF14);
            uint r13_1 = ctx.R13;
            uint ptr_1 = r13_1 - 16;
            Memory.Write32((uint)(ptr_1), (uint)(ctx.R4));
            Memory.Write32((uint)(ptr_1 + 4), (uint)(ctx.R5));
            Memory.Write32((uint)(ptr_1 + 8), (uint)(ctx.R6));
            Memory.Write32((uint)(ptr_1 + 12), (uint)(ctx.R14));
            // Four registers are stored as one sequential burst, and the saving is taken off the
            // cycle count.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ptr_1, 4);
            ctx.R13 = r13_1 - 16;
            ctx.R1 = 0x04000106;
            // R4 stays zero for the rest of the function and is used as the value to store
            // whenever a field is cleared.
            ctx.R4 = 0;
            ctx.R0 = 16;
            // A halfword store is used because the target is a 16-bit register.
            Memory.Write16((uint)(ctx.R1), (ushort)(ctx.R4));
            Scheduler.Cycles += 4;
            ctx.R14 = 0x037FDF2C;
            // bl #0x37fbe0c (BLX)
            Recomp.PushActiveCall(0x37FDF2C);
            Funcs.FUN_037FBE0C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x37FDF2C)) return;
            L_037fdf2c:
            Scheduler.Cycles += 16;
            ctx.R1 = 0x0380fff8;
            // This is a read-modify-write that sets bit 4 of the word and keeps the other bits as
            // they were.
            ctx.R0 = Word(ctx.R1);
            ctx.R0 = ctx.R0 | 16;
            Memory.Write32((uint)(ctx.R1), (uint)(ctx.R0));
            Scheduler.Cycles += 4;
            ctx.R14 = 0x037FDF40;
            // bl #0x37fdadc (TCM)
            Recomp.PushActiveCall(0x37FDF40);
            Funcs.FUN_037FDADC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x37FDF40)) return;
            L_037fdf40:
            Scheduler.Cycles += 14;
            ctx.R2 = 0x03805634;
            // R5 takes the list head. A head of zero means there is nothing to handle, and control
            // goes to the exit.
            ctx.R5 = Word(ctx.R2 + 4);
            uint tmp_1 = (uint)(ctx.R5 - 0);
            ctx.N = (((int)(uint)(ctx.R5)) < ((int)(uint)(0)));
            ctx.Z = tmp_1 == 0; ctx.C = ctx.R5 >= 0; ctx.V = (int)((ctx.R5 ^ 0) & (ctx.R5 ^ tmp_1)) < 0;
            if (ctx.Z) {
                Scheduler.Cycles += 4;
                goto L_037fdfe8;
            }
            Scheduler.Cycles += 14;
            ctx.R3 = Word(ctx.R5 + 16);
            ctx.R12 = Word(ctx.R5 + 12);
            // The CMP followed by a CMPEQ forms an unsigned 64-bit comparison of R1:R0 against
            // +16:+12, and C ends up set when R1:R0 >= +16:+12. For example, R1=0, R3=0, R0=100,
            // R12=150 gives equal high words, so the low words decide: 100 < 150 clears C and the
            // head is not yet due.
            uint tmp_2 = (uint)(ctx.R1 - ctx.R3);
            ctx.N = ((int)tmp_2) < 0;
            ctx.Z = tmp_2 == 0; ctx.C = ctx.R1 >= ctx.R3; ctx.V = (int)((ctx.R1 ^ ctx.R3) & (ctx.R1 ^ tmp_2)) < 0;
            if (ctx.Z) {
                uint tmp_3 = (uint)(ctx.R0 - ctx.R12);
                ctx.N = ((int)tmp_3) < 0;
                ctx.Z = tmp_3 == 0; ctx.C = ctx.R0 >= ctx.R12; ctx.V = (int)((ctx.R0 ^ ctx.R12) & (ctx.R0 ^ tmp_3)) < 0;
            }
            if (ctx.C) { Scheduler.Cycles += 4; } else {
                // When the head is not due, it is passed in R0 to FUN_037FDB90 and nothing else
                // changes.
                Scheduler.Cycles += 4;
                ctx.R0 = ctx.R5;
                Scheduler.Cycles += 4;
                goto L_037fdfe4;
            }
            L_037fdf6c:
            Scheduler.Cycles += 34;
            // The head is replaced by the node's +24 link. If that link is zero, the base's tail
            // at +8 is cleared; otherwise the new head's +20 link is cleared.
            ctx.R0 = Word(ctx.R5 + 24);
            Memory.Write32((uint)(ctx.R2 + 4), (uint)(ctx.R0));
            uint tmp_4 = (uint)(ctx.R0 - 0);
            ctx.Z = tmp_4 == 0;
            if (ctx.Z) Memory.Write32((uint)(ctx.R2 + 8), (uint)(ctx.R4));
            if (!ctx.Z) Memory.Write32((uint)(ctx.R0 + 20), (uint)(ctx.R4));
            ctx.R0 = Word(ctx.R5 + 32);
            ctx.R1 = Word(ctx.R5 + 28);
            uint tmp_5 = (uint)(ctx.R0 - ctx.R4);
            ctx.Z = tmp_5 == 0;
            // R6 takes the callback word before +0 can be cleared. The word at +0 is zeroed only
            // when both +28 and +32 are zero.
            ctx.R6 = Word(ctx.R5);
            if (ctx.Z) { uint tmp_6 = (uint)(ctx.R1 - ctx.R4); ctx.Z = tmp_6 == 0; }
            if (ctx.Z) Memory.Write32((uint)(ctx.R5), (uint)(ctx.R4));
            uint tmp_7 = (uint)(ctx.R6 - 0);
            ctx.N = (((int)(uint)(ctx.R6)) < ((int)(uint)(0)));
            ctx.Z = tmp_7 == 0; ctx.C = ctx.R6 >= 0; ctx.V = (int)((ctx.R6 ^ 0) & (ctx.R6 ^ tmp_7)) < 0;
            if (ctx.Z) { Scheduler.Cycles += 4; } else {
                Scheduler.Cycles += 8;
                ctx.R0 = Word(ctx.R5 + 4);
                ctx.R14 = 0x037FDFAC;
                // A non-zero +0 word is treated as a code address and called indirectly, with
                // node+4 in R0. Bit 0 of that address chooses the call timing, as it does for a
                // Thumb target.
                uint reg_0 = ctx.R6;
                Scheduler.Cycles += CPUTiming.JumpCycles(reg_0, (reg_0 & 1) != 0);
                ctx.R14 = 0x037FDFAC;
                Recomp.LookupFunc(reg_0).Invoke(ctx);
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x37FDFAC)) return;
            }
            L_037fdfac:
            Scheduler.Cycles += 16;
            // +28 and +32 are read again after the callback, so changes the callback made to them
            // are seen. If either one is non-zero, the node is passed to FUN_037FDC7C with R1 and
            // R2 set to zero.
            ctx.R0 = Word(ctx.R5 + 32);
            ctx.R1 = Word(ctx.R5 + 28);
            uint tmp_9 = (uint)(ctx.R0 - 0);
            ctx.N = (((int)(uint)(ctx.R0)) < ((int)(uint)(0)));
            ctx.Z = tmp_9 == 0; ctx.C = ctx.R0 >= 0; ctx.V = (int)((ctx.R0 ^ 0) & (ctx.R0 ^ tmp_9)) < 0;
            if (ctx.Z) {
                uint tmp_10 = (uint)(ctx.R1 - 0);
                ctx.N = (((int)(uint)(ctx.R1)) < ((int)(uint)(0)));
                ctx.Z = tmp_10 == 0; ctx.C = ctx.R1 >= 0; ctx.V = (int)((ctx.R1 ^ 0) & (ctx.R1 ^ tmp_10)) < 0;
            }
            ctx.R1 = 0;
            if (ctx.Z) { Scheduler.Cycles += 4; } else {
                Scheduler.Cycles += 8;
                ctx.R0 = ctx.R5;
                ctx.R2 = ctx.R1;
                // The callback address is put back at +0 before FUN_037FDC7C is called, undoing
                // the clear done earlier when both fields were zero.
                Memory.Write32((uint)(ctx.R5), (uint)(ctx.R6));
                Scheduler.Cycles += 4;
                ctx.R14 = 0x037FDFD4;
                // bl #0x37fdc7c (TCM)
                Recomp.PushActiveCall(0x37FDFD4);
                Funcs.FUN_037FDC7C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x37FDFD4)) return;
            }
            L_037fdfd4:
            Scheduler.Cycles += 14;
            // The head is re-read from 0x03805634+4, because the callback or FUN_037FDC7C may have
            // changed the list. An empty list skips FUN_037FDB90.
            ctx.R0 = 0x03805634;
            ctx.R0 = Word(ctx.R0 + 4);
            uint tmp_11 = (uint)(ctx.R0 - 0);
            ctx.N = (((int)(uint)(ctx.R0)) < ((int)(uint)(0)));
            ctx.Z = tmp_11 == 0; ctx.C = ctx.R0 >= 0; ctx.V = (int)((ctx.R0 ^ 0) & (ctx.R0 ^ tmp_11)) < 0;
            if (ctx.Z) {
                Scheduler.Cycles += 4;
                goto L_037fdfe8;
            }
            L_037fdfe4:
            Scheduler.Cycles += 2;
            Scheduler.Cycles += 4;
            ctx.R14 = 0x037FDFE8;
            // bl #0x37fdb90 (TCM)
            Recomp.PushActiveCall(0x37FDFE8);
            Funcs.FUN_037FDB90(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x37FDFE8)) return;
            L_037fdfe8:
            do {
            Scheduler.Cycles += 6;

            uint r13_17 = ctx.R13;
            uint ambiguous = r13_17;
            ctx.R4 = Memory.Read32((uint)ambiguous);
            ctx.R5 = Memory.Read32((uint)ambiguous + 4);
            ctx.R6 = Memory.Read32((uint)ambiguous + 8);
            ctx.R14 = Memory.Read32((uint)ambiguous + 12);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ambiguous, 4);
            ctx.R13 = r13_17 + 16;
            uint r14_8 = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(r14_8, (r14_8 & 1) != 0);
            // Return addresses that match labels here jump back into the body. The others from
            // 0x037fdf16 to 0x037fdffb (0x037fdf16 + 0xe5) raise a jump error.
            if ((r14_8 & 0xFFFFFFFE) != ctx_r14) {
                switch (r14_8 & 0xFFFFFFFE) {
                    case 0x037FDF6C: goto L_037fdf6c;
                    case 0x037FDFAC: goto L_037fdfac;
                    case 0x037FDFD4: goto L_037fdfd4;
                    case 0x037FDFE4: goto L_037fdfe4;
                    default:
                        if ((r14_8 & 0xFFFFFFFE) == 0x037FDFE8) {
                            continue;
                        }

                        if (((r14_8 & 0xFFFFFFFE) - 0x037fdf16) <= 0x0e5) {
                            // bx has tailcall: jumping inside function, to 0x037FDFEC
                            throw Recomp.JumpError("FUN_037FDF14", 0x037fdfec, r14_8);
                        } else {
                            uint r14_9 = ctx.R14;
                            Recomp.IndirectJump(ctx, r14_8);
                            Recomp.TailJump(ctx, r14_9, ctx_r14);
                        }
                        break;
                }
            }
            break;
            }
            while (true);
            // The Thumb flag in CPSR is set from bit 0 of the restored return address.
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((ctx.R14 & 1) << 5));
        }
    }
}
