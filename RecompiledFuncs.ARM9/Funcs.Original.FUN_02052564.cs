/*
 * Runs a Thumb routine against the register context and charges fetch, load and branch cycles to
 * the scheduler as it goes. It takes a pointer from FUN_02026998 (called with 0x26) and fills
 * halfwords at that pointer using FUN_0203C1A0, FUN_020C9E24 and a scan of a four-entry byte
 * table. It then returns the pointer in R0. Saved registers stay on the emulated stack from entry
 * to exit. Each call site has a label, so a pending resume can reenter mid-routine.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Recomp;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs 
{
    public static partial class Original
    {
        public static void FUN_02052564(RecompContext ctx)
        {
            NoteEntry(0x02052564);
            // Caller's return address with the Thumb bit cleared; the exit path compares the
            // popped return address to it to tell a normal return from a jump elsewhere.
            var fn_entry_lr = ctx.R14 & 0xFFFF_FFFE;
            // A pending resume skips the prologue and jumps straight to the label recorded for
            // that address.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x0205256C))
                    goto L_0205256C_44c65c58a96510f8;
                if (Recomp.TakePendingResume(0x0205257C))
                    goto L_0205257C_44c65c58a978d464;
                if (Recomp.TakePendingResume(0x02052586))
                    goto L_02052586_44c65c58a990be50;
                if (Recomp.TakePendingResume(0x0205259C))
                    goto L_0205259C_44c65c58a99f7910;
                if (Recomp.TakePendingResume(0x020525AE))
                    goto L_020525AE_44c65c58a99f763e;
                if (Recomp.TakePendingResume(0x020525B0))
                    goto L_020525B0_44c65c58a9a3b45d;
                if (Recomp.TakePendingResume(0x020525B4))
                    goto L_020525B4_44c65c58a9b7ee12;
                if (Recomp.TakePendingResume(0x020525BC))
                    goto L_020525BC_44c65c58a9bd1713;
                if (Recomp.TakePendingResume(0x020525C6))
                    goto L_020525C6_44c65c58a9bd17dd;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02052560, 4, thumb: true);
            NoteBlock(ctx, 0x02052564);
            // Scheduled events run before any register work once the cycle count reaches the next
            // event.
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x02052564);

            // Pushes R3–R7 and LR as six words, with R3 at the lowest address, then moves ctx.R13
            // down by the same 24 bytes.
            var R13 = ctx.R13 - 24;
            Memory.Write32(R13 + 0, ctx.R3);
            Memory.Write32(R13 + 4, ctx.R4);
            Memory.Write32(R13 + 8, ctx.R5);
            Memory.Write32(R13 + 12, ctx.R6);
            Memory.Write32(R13 + 16, ctx.R7);
            Memory.Write32(R13 + 20, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(R13, 6, true);
            ctx.R13 -= 24;

            ctx.R0 = 0x00000026;
            ctx.N = (int)ctx.R0 < 0;
            ctx.Z = ctx.R0 == 0;

            Scheduler.Cycles += CPUTiming.JumpCycles(0x02026998, thumb: true);
            ctx.R14 = (uint)(0x0205256C) | 1;
            PushActiveCall(0x0205256C);
            Funcs.FUN_02026998(ctx);
            PopActiveCall();
            // While unwinding, return at once unless execution can resume at the label below; the
            // same check follows every call.
            if (IsUnwinding && !TryResumeAt(0x0205256C)) return;
            
L_0205256C_44c65c58a96510f8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02052560, 8, thumb: true);
            // R4 keeps the returned pointer for the rest of the routine; every later store is
            // relative to it, and it is the return value.
            ctx.R4 = ctx.R0;

            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020525CC);
            ctx.R0 = 0xFFFF;

            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020525D0);
            ctx.R1 = 0x0219F832;

            Memory.Write16(ctx.R4, (ushort)ctx.R0);

            // Arguments for FUN_0203C1A0: R0 = pointer + 14 and R1 = 0x0219F832.
            ctx.R0 = ctx.R4;
            var _v0_951 = ctx.R0;
            var _v1_951 = 0xEu;
            var _v2_951 = _v0_951 + _v1_951;
            ctx.N = (int)_v2_951 < 0;
            ctx.Z = _v2_951 == 0;
            ctx.C = _v2_951 < _v0_951;
            ctx.V = (int)((_v0_951 ^ _v2_951) & (_v1_951 ^ _v2_951)) < 0;
            ctx.R0 = _v2_951;

            Scheduler.Cycles += CPUTiming.JumpCycles(0x0203C1A0, thumb: true);
            ctx.R14 = (uint)(0x0205257C) | 1;
            PushActiveCall(0x0205257C);
            Funcs.FUN_0203C1A0(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x0205257C)) return;
            
L_0205257C_44c65c58a978d464:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02052560, 2, thumb: true);
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02052580, 3, thumb: true);
            // Loop setup: R3 is the index, R2 the byte-table base, R0 the base of 0x70-byte
            // entries and R7 the mask 3. The loop jumps to the test first.
            ctx.R3 = 0x00000000;

            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020525D4);
            ctx.R2 = 0x0219F7F4;

            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020525D8);
            ctx.R0 = 0x021A0BCC;

            ctx.R7 = 0x00000003;

            Scheduler.Cycles += CPUTiming.JumpCycles(0x020525B0, thumb: true);
            goto L_020525B0_44c65c58a9a3b45d;
L_02052586_44c65c58a990be50:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02052580, 8, thumb: true);
            NoteBlock(ctx, 0x02052586);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x02052586);

            // The sign-extended table byte selects an entry. For example, byte 2 gives 0x021A0BCC
            // + 0xE0 = 0x021A0CAC, with its flag byte at 0x021A0CBA. A negative byte wraps to an
            // address below the base.
            ctx.R6 = (uint)(sbyte)Memory.Read8(ctx.R2 + ctx.R3);

            ctx.R1 = 0x00000070;

            ctx.R5 = ctx.R2 + ctx.R3;

            ctx.R1 = ctx.R6 * ctx.R1;

            ctx.R1 = ctx.R0 + ctx.R1;

            ctx.R6 = Memory.Read8(ctx.R1 + 14);

            // An entry whose flag byte has bit 0 or bit 1 set is skipped. The first entry with
            // neither bit set is used and ends the loop.
            var _tst_960 = ctx.R6 & ctx.R7;
            ctx.Z = _tst_960 == 0;

            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020525AE, thumb: true);
                goto L_020525AE_44c65c58a99f763e;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(0x02052580, 3, thumb: true);
            // R0 = pointer + 2, while R1 still holds the chosen entry's address from above.
            var _v0_966 = ctx.R4;
            var _v1_966 = 2u;
            var _v2_966 = _v0_966 + _v1_966;
            ctx.N = (int)_v2_966 < 0;
            ctx.Z = _v2_966 == 0;
            ctx.C = _v2_966 < _v0_966;
            ctx.V = (int)((_v0_966 ^ _v2_966) & (_v1_966 ^ _v2_966)) < 0;
            ctx.R0 = _v2_966;

            Scheduler.Cycles += CPUTiming.JumpCycles(0x0203C1A0, thumb: true);
            ctx.R14 = (uint)(0x0205259C) | 1;
            PushActiveCall(0x0205259C);
            Funcs.FUN_0203C1A0(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x0205259C)) return;
            
L_0205259C_44c65c58a99f7910:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02052580, 2, thumb: true) + CPUTiming.FetchCycles(0x020525A0, 7, thumb: true);
            ctx.R0 = 0x00000000;

            // The call may have changed R2 and R3, so the table byte is read again through R5. The
            // add of 0 below updates only C and V.
            ctx.R1 = (uint)(sbyte)Memory.Read8(ctx.R5 + ctx.R0);

            ctx.R0 = 0x00000070;

            var _v0_979 = ctx.R1;
            var _v1_979 = 0u;
            var _v2_979 = _v0_979 + _v1_979;
            ctx.C = _v2_979 < _v0_979;
            ctx.V = (int)((_v0_979 ^ _v2_979) & (_v1_979 ^ _v2_979)) < 0;
            ctx.R2 = _v2_979;
            ctx.R2 = ctx.R0 * ctx.R2;

            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020525DC);
            // 0x021A0BD9 is 13 past 0x021A0BCC, so this reads byte 13 of the chosen entry. The
            // byte is stored at pointer + 32.
            ctx.R0 = 0x021A0BD9;
            ctx.R0 = Memory.Read8(ctx.R0 + ctx.R2);

            Memory.Write16(ctx.R4 + 32, (ushort)ctx.R0);

            Scheduler.Cycles += CPUTiming.JumpCycles(0x020525B4, thumb: true);
            goto L_020525B4_44c65c58a9b7ee12;
L_020525AE_44c65c58a99f763e:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020525A0, 1, thumb: true);
            // Advances to the next table index after a skipped entry.
            ctx.R3 = ctx.R3 + 1;
L_020525B0_44c65c58a9a3b45d:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020525A0, 2, thumb: true);
            var _v0_988 = ctx.R3;
            var _v1_988 = 4u;
            var _v2_988 = unchecked(_v0_988 - _v1_988);
            ctx.N = (int)_v2_988 < 0;
            ctx.C = _v0_988 >= _v1_988;
            ctx.V = (int)((_v0_988 ^ _v1_988) & (_v0_988 ^ _v2_988)) < 0;

            // N != V means R3 < 4 as signed values, so indices 0–3 are tried. If none qualifies,
            // offsets 2 and 32 are left unwritten.
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02052586, thumb: true);
                goto L_02052586_44c65c58a990be50;
            }
L_020525B4_44c65c58a9b7ee12:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020525A0, 4, thumb: true);
            // FUN_020C9E24 is called with (1, 0), and its result goes to pointer + 34.
            ctx.R0 = 0x00000001;

            ctx.R1 = 0x00000000;
            ctx.N = (int)ctx.R1 < 0;
            ctx.Z = ctx.R1 == 0;

            Scheduler.Cycles += CPUTiming.JumpCycles(0x020C9E24, thumb: true);
            ctx.R14 = (uint)(0x020525BC) | 1;
            PushActiveCall(0x020525BC);
            Funcs.FUN_020C9E24(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020525BC)) return;
            
L_020525BC_44c65c58a9bd1713:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020525A0, 2, thumb: true) + CPUTiming.FetchCycles(0x020525C0, 3, thumb: true);
            Memory.Write16(ctx.R4 + 34, (ushort)ctx.R0);

            // Called again with (4, 0); this result goes to pointer + 36.
            ctx.R0 = 0x00000004;

            ctx.R1 = 0x00000000;
            ctx.N = (int)ctx.R1 < 0;
            ctx.Z = ctx.R1 == 0;

            Scheduler.Cycles += CPUTiming.JumpCycles(0x020C9E24, thumb: true);
            ctx.R14 = (uint)(0x020525C6) | 1;
            PushActiveCall(0x020525C6);
            Funcs.FUN_020C9E24(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020525C6)) return;
            
L_020525C6_44c65c58a9bd17dd:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020525C0, 3, thumb: true) + 1;
            Memory.Write16(ctx.R4 + 36, (ushort)ctx.R0);

            // Returns the pointer in R0. Adding 0 also clears C and V and sets N and Z from it.
            var _v0_1004 = ctx.R4;
            var _v1_1004 = 0u;
            var _v2_1004 = _v0_1004 + _v1_1004;
            ctx.N = (int)_v2_1004 < 0;
            ctx.Z = _v2_1004 == 0;
            ctx.C = _v2_1004 < _v0_1004;
            ctx.V = (int)((_v0_1004 ^ _v2_1004) & (_v1_1004 ^ _v2_1004)) < 0;
            ctx.R0 = _v2_1004;

            // Restores R3–R7 from the same six slots. The saved LR becomes the return target R15.
            R13 = ctx.R13;
            ctx.R3 = Memory.Read32(R13 + 0);

            ctx.R4 = Memory.Read32(R13 + 4);

            ctx.R5 = Memory.Read32(R13 + 8);

            ctx.R6 = Memory.Read32(R13 + 12);

            ctx.R7 = Memory.Read32(R13 + 16);

            var R15 = Memory.Read32(R13 + 20);

            Scheduler.Cycles -= CPUTiming.SequentialSaving(R13, 6, false);
            ctx.R13 += 24;

            Scheduler.Cycles += CPUTiming.JumpCycles(R15, thumb: (R15 & 1) != 0);
            // A target different from the entry return address is treated as a jump inside or out
            // of this routine.
            if ((R15 & 0xFFFF_FFFE) != fn_entry_lr)
            {
                var _ij_BB0_954 = R15 & 0xFFFF_FFFE;
                switch (_ij_BB0_954)
                {
                    case 0x02052586:
                        goto L_02052586_44c65c58a990be50;
                    case 0x020525AE:
                        goto L_020525AE_44c65c58a99f763e;
                    case 0x020525B0:
                        goto L_020525B0_44c65c58a9a3b45d;
                    case 0x020525B4:
                        goto L_020525B4_44c65c58a9b7ee12;
                    default:
                        // Unsigned subtraction folds both bounds into one test: 0x02052566 + 122 =
                        // 0x020525E0. A target from 0x02052566 to 0x020525DF with no label above
                        // throws, while a lower address wraps high and goes to IndirectJump.
                        if ((R15 & 0xFFFF_FFFE) - 0x02052566 < 122)
                        {
                            throw JumpError("FUN_02052564", 0x020525CA, R15);
                        }
                        var R14_BV = ctx.R14;
                        IndirectJump(ctx, R15);
                        // TailJump is handed the LR value from before IndirectJump along with the
                        // entry return address.
                        TailJump(ctx, R14_BV, fn_entry_lr);
                        break;
                }
            }
            // Copies bit 0 of the return address into CPSR bit 5 (Thumb), so execution continues in
            // the instruction set the return address names.
            ctx.WriteCPSR((uint)((ctx.CPSR & ~(1 << 5)) | (R15 & 1) << 5), 0xFF);
        }
    }
}
