/*
 * Two Thumb routines share a state block at 0x0227B4C0: a halfword minimum at +0, a 16-bit mask at
 * +4, a halfword result at +6, a status word at +0x1C and a random-state word at +0x48.
 * FUN_020D7D54 reads a record whose address is in R0. When the record's halfword at +2 is zero, it
 * folds the record's bit into the mask, calls FUN_020D7CE4 and sets the status word from that
 * call's result. FUN_020D7DBC reads the mask back and picks one of its set bits, at random when
 * two or more are set. It stores that bit's index plus one at +6 and returns it in R0.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static unsafe partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Takes a record pointer in R0 and returns through the return address it saved on entry.
        /// The cycle count is charged as each block runs, so timing follows the path taken.
        /// </summary>
        public static void FUN_020D7D54(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020D7D54);
            // The entry return address with the Thumb bit cleared. Each exit compares the popped
            // address with it to tell a plain return from a jump somewhere else.
            uint callerReturn = ctx.R14 & ~1u;
            // When a resume is pending, the first matching call-return site picks the label to
            // continue at. This skips the prologue, so the stack frame pushed before the suspended
            // call stays in use.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x020D7D62)) goto L_020D7D62;
                if (Recomp.TakePendingResume(0x020D7D6A)) goto L_020D7D6A;
                if (Recomp.TakePendingResume(0x020D7D82)) goto L_020D7D82;
                if (Recomp.TakePendingResume(0x020D7D96)) goto L_020D7D96;
                if (Recomp.TakePendingResume(0x020D7DA0)) goto L_020D7DA0;
                if (Recomp.TakePendingResume(0x020D7DAC)) goto L_020D7DAC;
                if (Recomp.TakePendingResume(0x020D7DB6)) goto L_020D7DB6;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D7D40, 4, true);
            Recomp.NoteBlock(ctx, 0x020D7D54);
            // Queued events run before the block's own work once the cycle count reaches the next
            // event time.
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x020D7D54);
            }
            // Pushes R4 and the return address into an 8-byte frame. Every exit pops the same two
            // slots, so the frame layout must not change unless all three epilogues change with
            // it.
            uint __sp = ctx.R13;
            uint __spo = __sp - 0x00000008u;
            Memory.Write32(__spo, ctx.R4);
            Memory.Write32(__spo + 0x00000004u, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__spo, 2, true);
            ctx.R13 = __sp - 0x00000008u;
            // The halfword at R0+2 picks one of two exclusive paths. Zero takes the mask update;
            // any other value calls FUN_020D71AC with it and then returns.
            ctx.R1 = Loads.Halfword(ctx.R0 + 0x00000002u);
            ctx.Z = ctx.R1 == 0;
            if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x020D7D6A, true); goto L_020D7D6A; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D7D40, 2, true) +
                CPUTiming.FetchCycles(0x020D7D60, 1, true);
            // Adding zero copies R1 into R0 as the call argument and sets the flags as an add
            // would.
            uint __n = ctx.R1;
            uint __o2 = 0x00000000u;
            uint __r = __n + __o2;
            ctx.N = (int)__r < 0; ctx.Z = __r == 0; ctx.C = __r < __n;
            ctx.V = (int)((__n ^ __r) & (__o2 ^ __r)) < 0;
            ctx.R0 = __r;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020D71AC, true);
            // The return site is given with bit 0 set as the Thumb marker; the label just below it
            // is where a resumed call continues.
            ctx.R14 = 0x020D7D63;
            Recomp.PushActiveCall(0x020D7D62);
            Funcs.FUN_020D71AC(ctx);
            Recomp.PopActiveCall();
            // While an unwind is in progress, the method returns at once unless TryResumeAt
            // accepts this return site.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D7D62)) return;
L_020D7D62:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020D7D60, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020D7DB8);
            // After the FUN_020D71AC call, the status word at +0x1C is set to 9 on this path,
            // whatever the call returned.
            ctx.R0 = 0x0227B4C0u;
            uint __imm = 0x00000009u;
            ctx.N = (int)__imm < 0; ctx.Z = __imm == 0;
            ctx.R1 = __imm;
            Memory.Write32(ctx.R0 + 0x0000001Cu, ctx.R1);
            uint __sp1 = ctx.R13;
            uint __addr1 = __sp1;
            // Pops the saved R4 and the saved return address, then frees the 8-byte frame.
            ctx.R4 = Memory.Read32(__addr1);
            uint __vppc = Memory.Read32(__addr1 + 4u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__addr1, 2, false);
            ctx.R13 = __sp1 + 8u;
            Scheduler.Cycles += CPUTiming.JumpCycles(__vppc, (__vppc & 1) != 0);
            // A popped address equal to the entry return address is an ordinary return. An address
            // matching a label in this method jumps back into it.
            if ((__vppc & ~1u) != callerReturn)
                switch (__vppc & ~1u)
                {
                    case 0x020D7D6A: goto L_020D7D6A;
                    case 0x020D7D82: goto L_020D7D82;
                    case 0x020D7D96: goto L_020D7D96;
                    case 0x020D7DAC: goto L_020D7DAC;
                    case 0x020D7DB6: goto L_020D7DB6;
                    default:
                        // The unsigned subtraction makes this one test cover 0x020D7D56 to
                        // 0x020D7DBB, because lower addresses wrap to large values. For example
                        // 0x020D7D50 gives 0xFFFFFFFA, which fails the test, while 0x020D7D70
                        // gives 0x1A and throws.
                        if ((__vppc & ~1u) - 0x020D7D56u < 0x66u)
                            throw Recomp.JumpError("FUN_020D7D54", 0x020D7D68, __vppc);
                        // An address outside this method is treated as a jump to other code,
                        // followed by a tail return to the original caller.
                        uint __ret1 = ctx.R14;
                        Recomp.IndirectJump(ctx, __vppc);
                        Recomp.TailJump(ctx, __ret1, callerReturn);
                        break;
                }
            // Copies bit 0 of the return address into CPSR bit 5, the Thumb bit, and keeps the
            // other bits.
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (__vppc & 1u) << 5, 0xFF);
            return;
L_020D7D6A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D7D60, 6, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020D7DB8);
            ctx.R3 = 0x0227B4C0u;
            // R1 is the record's bit number, counted from 1, and R2 is its candidate value. R0 is
            // the stored minimum.
            ctx.R1 = Loads.Halfword(ctx.R0 + 0x00000008u);
            ctx.R2 = Loads.Halfword(ctx.R0 + 0x0000000Au);
            ctx.R0 = Loads.Halfword(ctx.R3 + 0x00000000u);
            uint __a3 = ctx.R0;
            uint __a4 = ctx.R2;
            uint __r3 = __a3 - __a4;
            ctx.Z = __r3 == 0; ctx.C = __a3 >= __a4;
            // The unsigned test means only a candidate strictly below the stored minimum replaces
            // it. Equal or larger candidates branch away.
            if (!ctx.C || ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x020D7D82, true); goto L_020D7D82; }
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020D7D60, 5, true) +
                CPUTiming.FetchCycles(0x020D7D80, 1, true);
            // On a new minimum the mask is reset to hold only this record's bit. Example: minimum
            // 10, candidate 4, R1 = 3 gives minimum 4 and mask 0x0004.
            Memory.Write16(ctx.R3 + 0x00000000u, (ushort)ctx.R2);
            ctx.R2 = 0x00000001u;
            uint __a6 = ctx.R1;
            uint __o7 = 0x00000001u;
            uint __r4 = __a6 - __o7;
            ctx.C = __a6 >= __o7;
            ctx.R0 = __r4;
            // The bit is 1 shifted left by R1 minus one, using the low byte of that difference as
            // the shift amount.
            ctx.R2 = Shifter.LSL(ctx.R2, ctx.R0 & 0xFF);
            Memory.Write16(ctx.R3 + 0x00000004u, (ushort)ctx.R2);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020D7D96, true);
            goto L_020D7D96;
L_020D7D82:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D7D80, 2, true);
            uint __a8 = ctx.R0;
            uint __a9 = ctx.R2;
            uint __s = __a8 - __a9;
            ctx.Z = __s == 0;
            // Only a candidate equal to the minimum adds its bit. A larger one leaves both fields
            // unchanged.
            if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x020D7D96, true); goto L_020D7D96; }
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020D7D80, 8, true);
            ctx.R4 = 0x00000001u;
            uint __a11 = ctx.R1;
            uint __o12 = 0x00000001u;
            uint __r5 = __a11 - __o12;
            ctx.C = __a11 >= __o12;
            ctx.R2 = __r5;
            ctx.R4 = Shifter.LSL(ctx.R4, ctx.R2 & 0xFF);
            // The shift pair keeps the low 16 bits of the new bit before it is ORed into the mask.
            // Example: mask 0x0004 and R1 = 1 give 0x0005.
            ctx.R2 = ctx.R4 << 16;
            ctx.R0 = Loads.Halfword(ctx.R3 + 0x00000004u);
            ctx.R2 = ctx.R2 >> 16;
            ctx.R0 = ctx.R0 | ctx.R2;
            Memory.Write16(ctx.R3 + 0x00000004u, (ushort)ctx.R0);
L_020D7D96:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D7D80, 5, true);
            uint __a14 = ctx.R1;
            uint __o15 = 0x00000001u;
            uint __r6 = __a14 + __o15;
            ctx.V = (int)((__a14 ^ __r6) & (__o15 ^ __r6)) < 0;
            ctx.R0 = __r6;
            // The argument to FUN_020D7CE4 is R1 + 1 cut to 16 bits, so a bit number of 0xFFFF
            // passes 0.
            ctx.R0 = ctx.R0 << 16;
            uint __r7 = ctx.R0 >> 16;
            ctx.N = (int)__r7 < 0; ctx.Z = __r7 == 0; ctx.C = (ctx.R0 & 0x8000u) != 0;
            ctx.R0 = __r7;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020D7CE4, true);
            ctx.R14 = 0x020D7DA1;
            Recomp.PushActiveCall(0x020D7DA0);
            Funcs.FUN_020D7CE4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D7DA0)) return;
L_020D7DA0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D7DA0, 2, true);
            // A result of 0x18 sets the status word to 7 and returns at once, without the check
            // for 2 below.
            uint __a17 = ctx.R0;
            uint __o18 = 0x00000018u;
            uint __r8 = __a17 - __o18;
            ctx.Z = __r8 == 0; ctx.C = __a17 >= __o18;
            ctx.V = (int)((__a17 ^ __o18) & (__a17 ^ __r8)) < 0;
            if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x020D7DAC, true); goto L_020D7DAC; }
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020D7DA0, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020D7DB8);
            ctx.R0 = 0x0227B4C0u;
            ctx.R1 = 0x00000007u;
            ctx.N = (int)ctx.R1 < 0; ctx.Z = ctx.R1 == 0;
            Memory.Write32(ctx.R0 + 0x0000001Cu, ctx.R1);
            uint __sp2 = ctx.R13;
            uint __addr2 = __sp2;
            ctx.R4 = Memory.Read32(__addr2);
            uint __vppc2 = Memory.Read32(__addr2 + 4u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__addr2, 2, false);
            ctx.R13 = __sp2 + 8u;
            Scheduler.Cycles += CPUTiming.JumpCycles(__vppc2, (__vppc2 & 1) != 0);
            if ((__vppc2 & ~1u) != callerReturn)
                switch (__vppc2 & ~1u)
                {
                    case 0x020D7D6A: goto L_020D7D6A;
                    case 0x020D7D82: goto L_020D7D82;
                    case 0x020D7D96: goto L_020D7D96;
                    case 0x020D7DAC: goto L_020D7DAC;
                    case 0x020D7DB6: goto L_020D7DB6;
                    default:
                        if ((__vppc2 & ~1u) - 0x020D7D56u < 0x66u)
                            throw Recomp.JumpError("FUN_020D7D54", 0x020D7DAA, __vppc2);
                        uint __ret2 = ctx.R14;
                        Recomp.IndirectJump(ctx, __vppc2);
                        Recomp.TailJump(ctx, __ret2, callerReturn);
                        break;
                }
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (__vppc2 & 1u) << 5, 0xFF);
            return;
L_020D7DAC:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D7DA0, 2, true);
            // A result of 2 leaves the status word as it was. Any other result, apart from 0x18,
            // sets it to 9.
            uint __a22 = ctx.R0;
            uint __o23 = 0x00000002u;
            uint __r9 = __a22 - __o23;
            ctx.N = (int)__r9 < 0; ctx.Z = __r9 == 0; ctx.C = __a22 >= __o23;
            ctx.V = (int)((__a22 ^ __o23) & (__a22 ^ __r9)) < 0;
            if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x020D7DB6, true); goto L_020D7DB6; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D7DA0, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020D7DB8);
            ctx.R0 = 0x0227B4C0u;
            ctx.R1 = 0x00000009u;
            ctx.N = (int)ctx.R1 < 0; ctx.Z = ctx.R1 == 0;
            Memory.Write32(ctx.R0 + 0x0000001Cu, ctx.R1);
// Shared epilogue reached by the mask path; it restores R4 and returns the same way as the other
// two exits.
L_020D7DB6:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020D7DA0, 1, true);
            uint __sp3 = ctx.R13;
            uint __addr3 = __sp3;
            ctx.R4 = Memory.Read32(__addr3);
            uint __vppc3 = Memory.Read32(__addr3 + 4u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__addr3, 2, false);
            ctx.R13 = __sp3 + 8u;
            Scheduler.Cycles += CPUTiming.JumpCycles(__vppc3, (__vppc3 & 1) != 0);
            if ((__vppc3 & ~1u) != callerReturn)
                switch (__vppc3 & ~1u)
                {
                    case 0x020D7D6A: goto L_020D7D6A;
                    case 0x020D7D82: goto L_020D7D82;
                    case 0x020D7D96: goto L_020D7D96;
                    case 0x020D7DAC: goto L_020D7DAC;
                    case 0x020D7DB6: goto L_020D7DB6;
                    default:
                        if ((__vppc3 & ~1u) - 0x020D7D56u < 0x66u)
                            throw Recomp.JumpError("FUN_020D7D54", 0x020D7DB6, __vppc3);
                        uint __ret3 = ctx.R14;
                        Recomp.IndirectJump(ctx, __vppc3);
                        Recomp.TailJump(ctx, __ret3, callerReturn);
                        break;
                }
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (__vppc3 & 1u) << 5, 0xFF);
        }

        /// <summary>
        /// Takes no input registers beyond the return address. It returns in R0 the halfword it
        /// stores at base+6, which is zero when the mask is empty.
        /// </summary>
        public static void FUN_020D7DBC(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020D7DBC);
            uint callerReturn = ctx.R14 & ~1u;
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x020D7DCE)) goto L_020D7DCE;
                if (Recomp.TakePendingResume(0x020D7DE2)) goto L_020D7DE2;
                if (Recomp.TakePendingResume(0x020D7E10)) goto L_020D7E10;
                if (Recomp.TakePendingResume(0x020D7E22)) goto L_020D7E22;
                if (Recomp.TakePendingResume(0x020D7E28)) goto L_020D7E28;
                if (Recomp.TakePendingResume(0x020D7E32)) goto L_020D7E32;
                if (Recomp.TakePendingResume(0x020D7E38)) goto L_020D7E38;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D7DA0, 2, true) +
                CPUTiming.FetchCycles(0x020D7DC0, 7, true);
            Recomp.NoteBlock(ctx, 0x020D7DBC);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x020D7DBC);
            }
            // Pushes R3, R4, R5 and the return address into a 16-byte frame that the single
            // epilogue pops in the same order.
            uint __sp = ctx.R13;
            uint __spo = __sp - 0x00000010u;
            Memory.Write32(__spo, ctx.R3);
            Memory.Write32(__spo + 0x00000004u, ctx.R4);
            Memory.Write32(__spo + 0x00000008u, ctx.R5);
            Memory.Write32(__spo + 0x0000000Cu, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__spo, 4, true);
            ctx.R13 = __sp - 0x00000010u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020D7E40);
            ctx.R0 = 0x0227B4C0u;
            ctx.R1 = 0x00000001u;
            // The status word is set to 1 before the mask at +4 is loaded into R4.
            Memory.Write32(ctx.R0 + 0x0000001Cu, ctx.R1);
            ctx.R4 = Loads.Halfword(ctx.R0 + 0x00000004u);
            // First pass over bits 0 to 15. R1 counts the set bits, R2 holds one plus the index of
            // the highest set bit seen, and R3 is the index.
            ctx.R2 = 0;
            ctx.R1 = 0;
            ctx.R3 = 0;
            ctx.R0 = 0x00000001u;
L_020D7DCE:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020D7DC0, 4, true);
            Recomp.NoteBlock(ctx, 0x020D7DCE);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x020D7DCE);
            }
            uint __a1 = ctx.R0;
            uint __o2 = 0x00000000u;
            uint __r = __a1 + __o2;
            ctx.C = __r < __a1;
            ctx.R5 = __r;
            // R0 stays 1 through this pass, so R5 is the single bit for index R3.
            ctx.R5 = Shifter.LSL(ctx.R5, ctx.R3 & 0xFF);
            uint __r3 = ctx.R5 & ctx.R4;
            ctx.Z = __r3 == 0;
            if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x020D7DE2, true); goto L_020D7DE2; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D7DC0, 5, true) +
                CPUTiming.FetchCycles(0x020D7DE0, 1, true);
            // The sign extension has no effect here, because R3 + 1 only ranges from 1 to 16.
            ctx.R2 = ctx.R3 + 0x00000001u;
            ctx.R1 = ctx.R1 + 0x00000001u;
            ctx.R2 = ctx.R2 << 16;
            ctx.R1 = ctx.R1 << 16;
            ctx.R2 = (uint)((int)ctx.R2 >> 16);
            ctx.R1 = ctx.R1 >> 16;
L_020D7DE2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D7DE0, 5, true);
            ctx.R3 = ctx.R3 + 0x00000001u;
            ctx.R3 = ctx.R3 << 16;
            ctx.R3 = (uint)((int)ctx.R3 >> 16);
            uint __c4 = 0x00000010u;
            uint __r7 = ctx.R3 - __c4;
            ctx.N = (int)__r7 < 0; ctx.V = (int)((ctx.R3 ^ __c4) & (ctx.R3 ^ __r7)) < 0;
            // Signed less-than, so the pass runs for indices 0 to 15 and then falls through.
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020D7DCE, true);
                goto L_020D7DCE;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D7DE0, 2, true);
            uint __a8 = ctx.R1;
            uint __o9 = 0x00000001u;
            uint __r9 = __a8 - __o9;
            ctx.N = (int)__r9 < 0; ctx.Z = __r9 == 0; ctx.C = __a8 >= __o9;
            ctx.V = (int)((__a8 ^ __o9) & (__a8 ^ __r9)) < 0;
            // With zero or one bit set, R2 is used as it is. Mask 0 stores 0, and mask 0x0004
            // stores 3.
            if (!ctx.C || ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x020D7E38, true); goto L_020D7E38; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D7DE0, 8, true) +
                CPUTiming.FetchCycles(0x020D7E00, 8, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020D7E40);
            ctx.R2 = 0x0227B4C0u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020D7E44);
            ctx.R0 = 0x00010DCDu;
            // The random state at +0x48 is advanced by a multiply and an add, wrapping at 32 bits,
            // and written back before it is used.
            ctx.R3 = Loads.Word(ctx.R2 + 0x00000048u);
            ctx.R5 = ctx.R3;
            uint __rr = ctx.R0 * ctx.R5;
            ctx.R5 = __rr;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020D7E48);
            ctx.R0 = 0x00003039u;
            ctx.R3 = 0x00000000u;
            ctx.R0 = ctx.R5 + ctx.R0;
            Memory.Write32(ctx.R2 + 0x00000048u, ctx.R0);
            // Only the low byte b of the new state is kept.
            ctx.R0 = ctx.R0 << 24;
            ctx.R0 = ctx.R0 >> 24;
            uint __a15 = ctx.R1;
            uint __x = ctx.R0;
            // The shifts yield (count * b) >> 8, which falls between 0 and count - 1. Example:
            // count 3 and b = 200 give 600 >> 8 = 2, so the third set bit will be chosen.
            uint __r10 = __a15 * __x;
            ctx.R0 = __r10;
            ctx.R0 = ctx.R0 << 8;
            ctx.R2 = ctx.R0 >> 16;
            // Second pass. R1 stays 1 and R4 is shifted right each step, so R4 & 1 tests bit R3 of
            // the original mask. R3 restarts at 0.
            ctx.R1 = 0x00000001u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020D7E32, true);
            goto L_020D7E32;
L_020D7E10:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D7E00, 3, true);
            Recomp.NoteBlock(ctx, 0x020D7E10);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x020D7E10);
            }
            ctx.R0 = ctx.R4;
            uint __a17 = ctx.R0;
            uint __o18 = ctx.R1;
            uint __r12 = __a17 & __o18;
            ctx.Z = __r12 == 0;
            // Clear bits are skipped without touching the countdown in R2.
            if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x020D7E28, true); goto L_020D7E28; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D7E00, 2, true);
            uint __a20 = ctx.R2;
            ctx.Z = __a20 == 0;
            // A set bit with R2 still nonzero only decrements R2. The set bit reached when R2 is
            // zero is the one chosen.
            if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x020D7E22, true); goto L_020D7E22; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D7E00, 3, true) +
                CPUTiming.FetchCycles(0x020D7E20, 1, true);
            // The result is the chosen index plus one. Example: mask 0x0026 with R2 = 2 skips bits
            // 1 and 2 and picks bit 5, giving 6.
            uint __a22 = ctx.R3;
            uint __o23 = 0x00000001u;
            uint __r15 = __a22 + __o23;
            ctx.V = (int)((__a22 ^ __r15) & (__o23 ^ __r15)) < 0;
            ctx.R0 = __r15;
            ctx.R0 = ctx.R0 << 16;
            uint __r16 = (uint)((int)ctx.R0 >> 16);
            ctx.N = (int)__r16 < 0; ctx.Z = __r16 == 0; ctx.C = (ctx.R0 & 0x00008000u) != 0;
            ctx.R2 = __r16;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020D7E38, true);
            goto L_020D7E38;
L_020D7E22:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D7E20, 3, true);
            ctx.R0 = ctx.R2 - 0x00000001u;
            ctx.R0 = ctx.R0 << 16;
            ctx.R2 = ctx.R0 >> 16;
L_020D7E28:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D7E20, 5, true);
            // Shifting left 15 then right 16 moves R4 right by one bit, because R4 never holds
            // more than 16 bits here.
            ctx.R0 = ctx.R4 << 15;
            ctx.R4 = ctx.R0 >> 16;
            ctx.R0 = ctx.R3 + 0x00000001u;
            ctx.R0 = ctx.R0 << 16;
            ctx.R3 = (uint)((int)ctx.R0 >> 16);
L_020D7E32:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D7E20, 2, true);
            uint __a26 = ctx.R3;
            uint __o27 = 0x00000010u;
            uint __r18 = __a26 - __o27;
            ctx.N = (int)__r18 < 0; ctx.C = __a26 >= __o27; ctx.V = (int)((__a26 ^ __o27) & (__a26 ^ __r18)) < 0;
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020D7E10, true);
                goto L_020D7E10;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D7E20, 1, true);
            // Reached only if the pass ends without a pick; the stored result is then 0.
            uint __imm = 0x00000000u;
            ctx.N = (int)__imm < 0; ctx.Z = __imm == 0;
            ctx.R2 = __imm;
L_020D7E38:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020D7E20, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020D7E40);
            ctx.R0 = 0x0227B4C0u;
            // The result is stored at +6 and then read back, so R0 returns the stored halfword.
            Memory.Write16(ctx.R0 + 0x00000006u, (ushort)ctx.R2);
            ctx.R0 = Loads.Halfword(ctx.R0 + 0x00000006u);
            uint __sp1 = ctx.R13;
            uint __addr1 = __sp1;
            ctx.R3 = Memory.Read32(__addr1);
            ctx.R4 = Memory.Read32(__addr1 + 4u);
            ctx.R5 = Memory.Read32(__addr1 + 8u);
            uint __vppc = Memory.Read32(__addr1 + 12u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__addr1, 4, false);
            ctx.R13 = __sp1 + 16u;
            Scheduler.Cycles += CPUTiming.JumpCycles(__vppc, (__vppc & 1) != 0);
            if ((__vppc & ~1u) != callerReturn)
                switch (__vppc & ~1u)
                {
                    case 0x020D7DCE: goto L_020D7DCE;
                    case 0x020D7DE2: goto L_020D7DE2;
                    case 0x020D7E10: goto L_020D7E10;
                    case 0x020D7E22: goto L_020D7E22;
                    case 0x020D7E28: goto L_020D7E28;
                    case 0x020D7E32: goto L_020D7E32;
                    case 0x020D7E38: goto L_020D7E38;
                    default:
                        // Addresses from 0x020D7DBE to 0x020D7E4B that do not match a label are
                        // rejected, using the same wrapping test as in FUN_020D7D54.
                        if ((__vppc & ~1u) - 0x020D7DBEu < 0x8Eu)
                            throw Recomp.JumpError("FUN_020D7DBC", 0x020D7E3E, __vppc);
                        uint __ret6 = ctx.R14;
                        Recomp.IndirectJump(ctx, __vppc);
                        Recomp.TailJump(ctx, __ret6, callerReturn);
                        break;
                }
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (ctx.R14 & 1u) << 5, 0xFF);
        }
    }
}
