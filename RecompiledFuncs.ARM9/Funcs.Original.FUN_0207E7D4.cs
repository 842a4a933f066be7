/*
 * Runs one Thumb routine on the register context `ctx` as a loop over `_pc`, where each `case` is
 * a straight run of instructions that ends in a call or a branch. Cycle costs are added to
 * `Scheduler.Cycles` as blocks run, and an unwinding callee can resume the loop at any block
 * start. The routine reads a signed index through 0x021A47F0+0x30 and uses it to find an entry at
 * 0x021A0BCC + index*0x70. It compares that entry's halfwords at +0x18 and +0x1A, raises +0x18 by
 * a computed step clamped to +0x1A, and calls a fixed series of helpers. Every path stores 1 at
 * 0x021A47F0+0x3C before the frame is popped.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            public static void FUN_0207E7D4(RecompContext ctx)
            {
                Recomp.NoteEntry(0x0207E7D4);
                // The caller's return address with the Thumb bit cleared; the epilogue compares
                // the popped address against it to tell a normal return from any other jump.
                uint _entry_lr = ctx.R14 & ~1u;
                uint _pc = 0x0207E7D4;
                // On resume, `_pc` starts at the first pending point this routine owns instead of
                // the entry. The list holds every case label except the entry, and only the first
                // match is taken.
                if (Recomp.HasPendingResume)
                {
                    uint[] _resumePoints =
                    {
                        0x0207E7FE, 0x0207E826, 0x0207E838, 0x0207E842, 0x0207E852,
                        0x0207E85C, 0x0207E864, 0x0207E86C, 0x0207E870, 0x0207E87E,
                        0x0207E882, 0x0207E886, 0x0207E892, 0x0207E898, 0x0207E89E,
                        0x0207E8A4, 0x0207E8AA, 0x0207E8AE, 0x0207E8B2, 0x0207E8B6
                    };
                    foreach (uint _point in _resumePoints)
                    {
                        if (Recomp.TakePendingResume(_point)) { _pc = _point; break; }
                    }
                }

                while (true)
                {
                    switch (_pc)
                    {
                        case 0x0207E7D4:
                        {
                            // The leading 1 plus the fetch costs of the first instructions are
                            // charged before any work. Pending scheduler events are then handled
                            // at the block boundary, before the body touches registers.
                            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x0207E7C0, 6, true) + CPUTiming.FetchCycles(0x0207E7E0, 15, true);
                            Recomp.NoteBlock(ctx, 0x0207E7D4);
                            if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x0207E7D4); }
                            // Pushes R3–R7 and LR as six words in 24 bytes, with R3 at the lowest
                            // address. The sequential saving is subtracted because the six writes
                            // are consecutive.
                            uint _dsp = ctx.R13;
                            uint _push = _dsp - 24;
                            Memory.Write32(_push + 0, ctx.R3);
                            Memory.Write32(_push + 4, ctx.R4);
                            Memory.Write32(_push + 8, ctx.R5);
                            Memory.Write32(_push + 12, ctx.R6);
                            Memory.Write32(_push + 16, ctx.R7);
                            Memory.Write32(_push + 20, ctx.R14);
                            Scheduler.Cycles -= CPUTiming.SequentialSaving(_push, 6, true);
                            ctx.R13 = _dsp - 24;
                            // Reserves 0xF0 bytes of locals under the saved registers, so the
                            // whole frame is 0x108 bytes until the epilogue.
                            ctx.R13 = ctx.R13 - 0xF0;
                            // Charges a word read at the constant's address beyond the code, then
                            // sets the constant that read yields.
                            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0207E8BC);
                            ctx.R3 = 0x020EFA84;
                            // Keeps the caller's R0 in R5. It is used later as an index into the
                            // stack table, before it is reset to 0.
                            ctx.R5 = ctx.R0;
                            // Copies three words from 0x020EFA84 into the stack at SP+4, SP+8 and
                            // SP+0xC. R6 keeps SP+4 as the table base for the indexed load further
                            // down.
                            uint _la = ctx.R3;
                            ctx.R0 = Memory.Read32(_la);
                            ctx.R1 = Memory.Read32(_la + 4);
                            Scheduler.Cycles -= CPUTiming.SequentialSaving(_la, 2, false);
                            ctx.R3 = _la + 0x8;
                            ctx.R2 = ctx.R13 + 0x4;
                            ctx.R6 = ctx.R2;
                            uint _sa = ctx.R2;
                            Memory.Write32(_sa + 0, ctx.R0);
                            Memory.Write32(_sa + 4, ctx.R1);
                            Scheduler.Cycles -= CPUTiming.SequentialSaving(_sa, 2, true);
                            ctx.R2 = _sa + 0x8;
                            ctx.R0 = Loads.Word(ctx.R3);
                            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0207E8C0);
                            // R7 holds 0x021A47F0 for the rest of the routine. The code relies on
                            // R4–R7 keeping their values across the helper calls.
                            ctx.R7 = 0x021A47F0;
                            Memory.Write32(ctx.R2, ctx.R0);
                            ctx.R2 = Loads.Word(ctx.R7 + 0x30);
                            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0207E8C4);
                            ctx.R1 = 0x0219F7F4;
                            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0207E8C8);
                            ctx.R4 = 0x021A0BCC;
                            // The word at 0x021A47F0+0x30 selects a byte in the table at
                            // 0x0219F7F4, and the byte is sign-extended. For example, byte 0xFE
                            // becomes -2, so the offset is -2*0x70 = -0xE0 and R1 ends up as
                            // 0x021A0BCC - 0xE0 = 0x021A0AEC.
                            ctx.R2 = (uint)(sbyte)Memory.Read8(ctx.R1 + ctx.R2);
                            ctx.R1 = 0x70;
                            ctx.R0 = 13;
                            ctx.R1 = ctx.R2 * ctx.R1;
                            uint _add = ctx.R4;
                            uint _and = ctx.R1;
                            // An ADDS with N, Z, C and V all set as the CPU would set them. The
                            // sum is the entry address passed as R1, with R0 = 13, to the first
                            // helper.
                            uint _sum = unchecked(_add + _and);
                            ctx.N = (int)_sum < 0;
                            ctx.Z = _sum == 0;
                            ctx.C = _sum < _add;
                            ctx.V = (int)((_add ^ _sum) & (_and ^ _sum)) < 0;
                            ctx.R1 = _sum;
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x02025A28, true);
                            // R14 gets the return address with bit 0 set, the Thumb marker.
                            // Push/PopActiveCall bracket the call. If the callee unwinds and this
                            // routine can't resume at the return point, it returns at once.
                            ctx.R14 = 0x0207E7FF;
                            Recomp.PushActiveCall(0x0207E7FE);
                            Funcs.FUN_02025A28(ctx);
                            Recomp.PopActiveCall();
                            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0207E7FE)) return;
                            _pc = 0x0207E7FE;
                            continue;
                        }
                        case 0x0207E7FE:
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x0207E7E0, 1, true) + CPUTiming.FetchCycles(0x0207E800, 9, true);
                            // Recomputes the same index and entry address, now kept in R4, because
                            // R1 from the earlier sum is not kept across the call.
                            ctx.R1 = Loads.Word(ctx.R7 + 0x30);
                            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0207E8C4);
                            ctx.R0 = 0x0219F7F4;
                            ctx.R1 = (uint)(sbyte)Memory.Read8(ctx.R0 + ctx.R1);
                            ctx.R0 = 0x70;
                            ctx.R0 = ctx.R1 * ctx.R0;
                            ctx.R4 = ctx.R4 + ctx.R0;
                            ctx.R3 = Loads.Halfword(ctx.R4 + 0x1A);
                            ctx.R2 = Loads.Halfword(ctx.R4 + 0x18);
                            // A CMP of +0x18 against +0x1A where only C and V are modelled. The
                            // branch reads C, so it is taken when +0x18 >= +0x1A, meaning the
                            // value has already reached its limit.
                            uint _cmpL = ctx.R2;
                            uint _cmpR = ctx.R3;
                            uint _cmpD = unchecked(_cmpL - _cmpR);
                            ctx.C = _cmpL >= _cmpR;
                            ctx.V = (int)((_cmpL ^ _cmpR) & (_cmpL ^ _cmpD)) < 0;
                            if (ctx.C)
                            {
                                Scheduler.Cycles += CPUTiming.JumpCycles(0x0207E8A4, true);
                                _pc = 0x0207E8A4;
                                continue;
                            }
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x0207E800, 3, true);
                            // LSLS by 31 leaves only bit 0 of the byte at +0x0E. Z is set when
                            // that bit is clear, and C receives bit 1, the last bit shifted out. A
                            // set bit 0 sends control to the 0x0207E898 path.
                            ctx.R1 = Memory.Read8(ctx.R4 + 0x0E);
                            uint _tstL = ctx.R1 << 31;
                            ctx.Z = _tstL == 0;
                            ctx.C = (ctx.R1 & 2) != 0;
                            ctx.R1 = _tstL;
                            if (!ctx.Z)
                            {
                                Scheduler.Cycles += CPUTiming.JumpCycles(0x0207E898, true);
                                _pc = 0x0207E898;
                                continue;
                            }
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x0207E800, 4, true) + CPUTiming.FetchCycles(0x0207E820, 3, true);
                            // Loads the word at SP+4 + R5*4 from the three copied words. R5 = 0, 1
                            // or 2 selects SP+4, SP+8 or SP+0xC.
                            ctx.R0 = ctx.R5 << 2;
                            ctx.R0 = Loads.Word(ctx.R6 + ctx.R0);
                            uint _sbL = ctx.R3;
                            uint _sbR = ctx.R2;
                            // R1 = [+0x1A] - [+0x18]. This gap is above zero here, because the
                            // earlier branch already left when +0x18 >= +0x1A.
                            uint _sbD = unchecked(_sbL - _sbR);
                            ctx.C = _sbL >= _sbR;
                            ctx.V = (int)((_sbL ^ _sbR) & (_sbL ^ _sbD)) < 0;
                            ctx.R1 = _sbD;
                            // R0 = gap * table word, and R1 = 100, as arguments to the helper. For
                            // example, a gap of 40 with table word 3 passes R0 = 120 and R1 = 100.
                            ctx.R0 = ctx.R1 * ctx.R0;
                            ctx.R1 = 100;
                            ctx.N = (int)ctx.R1 < 0;
                            ctx.Z = ctx.R1 == 0;
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x020185E8, false);
                            ctx.R14 = 0x0207E827;
                            Recomp.PushActiveCall(0x0207E826);
                            Funcs.FUN_020185E8(ctx);
                            Recomp.PopActiveCall();
                            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0207E826)) return;
                            _pc = 0x0207E826;
                            continue;
                        }
                        case 0x0207E826:
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x0207E820, 9, true);
                            // Shifting left then right by 16 keeps only the low halfword of the
                            // helper's result. For example, 0x12345 becomes 0x2345.
                            ctx.R1 = ctx.R0;
                            ctx.R0 = ctx.R1 << 16;
                            ctx.R2 = Loads.Halfword(ctx.R4 + 0x18);
                            ctx.R0 = ctx.R0 >> 16;
                            uint _arL = ctx.R2;
                            uint _arR = ctx.R0;
                            // Adds the step to +0x18 and stores only the low 16 bits. For example,
                            // 0xFFF0 + 0x20 = 0x10010 is stored as 0x0010.
                            uint _arD = unchecked(_arL + _arR);
                            ctx.C = _arD < _arL;
                            ctx.V = (int)((_arL ^ _arD) & (_arR ^ _arD)) < 0;
                            ctx.R0 = _arD;
                            Memory.Write16(ctx.R4 + 0x18, (ushort)ctx.R0);
                            // R0 = 11 is set before the next helper call. The MOVS updates N and Z
                            // as well.
                            ctx.R0 = 11;
                            ctx.N = (int)ctx.R0 < 0;
                            ctx.Z = ctx.R0 == 0;
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x02025A68, true);
                            ctx.R14 = 0x0207E839;
                            Recomp.PushActiveCall(0x0207E838);
                            Funcs.FUN_02025A68(ctx);
                            Recomp.PopActiveCall();
                            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0207E838)) return;
                            _pc = 0x0207E838;
                            continue;
                        }
                        case 0x0207E838:
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x0207E820, 4, true);
                            ctx.R1 = Loads.Halfword(ctx.R4 + 0x1A);
                            ctx.R0 = Loads.Halfword(ctx.R4 + 0x18);
                            uint _cmpL = ctx.R0;
                            uint _cmpR = ctx.R1;
                            uint _cmpD = unchecked(_cmpL - _cmpR);
                            ctx.Z = _cmpD == 0;
                            ctx.C = _cmpL >= _cmpR;
                            ctx.V = (int)((_cmpL ^ _cmpR) & (_cmpL ^ _cmpD)) < 0;
                            // Lower-or-same (C clear or Z set) skips the store. Otherwise +0x18 is
                            // above +0x1A and is clamped down to +0x1A, so +0x18 never ends above
                            // its limit on this path.
                            if (!ctx.C || ctx.Z)
                            {
                                Scheduler.Cycles += CPUTiming.JumpCycles(0x0207E842, true);
                            }
                            else
                            {
                                Scheduler.Cycles += CPUTiming.FetchCycles(0x0207E840, 1, true);
                                Memory.Write16(ctx.R4 + 0x18, (ushort)ctx.R1);
                            }
                            _pc = 0x0207E842;
                            continue;
                        }
                        case 0x0207E842:
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x0207E840, 8, true);
                            // R5 is reset to 0 and stays 0 as the R0 argument for the later helper
                            // on this path. The same 0 is stored at [SP], the slot past R0–R3
                            // where a fifth argument goes under the ARM calling convention.
                            ctx.R5 = 0;
                            ctx.R0 = 0xEB;
                            ctx.R1 = 0;
                            ctx.R2 = 0;
                            ctx.R3 = 16;
                            ctx.N = (int)ctx.R3 < 0;
                            ctx.Z = ctx.R3 == 0;
                            Memory.Write32(ctx.R13, ctx.R5);
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x020CCAA0, true);
                            ctx.R14 = 0x0207E853;
                            Recomp.PushActiveCall(0x0207E852);
                            Funcs.FUN_020CCAA0(ctx);
                            Recomp.PopActiveCall();
                            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0207E852)) return;
                            _pc = 0x0207E852;
                            continue;
                        }
                        case 0x0207E852:
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x0207E840, 5, true);
                            // R6 is reused as SP+0x10, a buffer pointer. SP+0x10 plus the 0xE0
                            // passed in R1 reaches SP+0xF0, the exact end of the local frame.
                            ctx.R6 = ctx.R13 + 0x10;
                            uint _arL = ctx.R6;
                            uint _arR = 0;
                            uint _arD = unchecked(_arL + _arR);
                            ctx.C = _arD < _arL;
                            ctx.V = (int)((_arL ^ _arD) & (_arR ^ _arD)) < 0;
                            ctx.R0 = _arD;
                            ctx.R1 = 0xE0;
                            ctx.N = (int)ctx.R1 < 0;
                            ctx.Z = ctx.R1 == 0;
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x02019D10, true);
                            ctx.R14 = 0x0207E85D;
                            Recomp.PushActiveCall(0x0207E85C);
                            Funcs.FUN_02019D10(ctx);
                            Recomp.PopActiveCall();
                            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0207E85C)) return;
                            _pc = 0x0207E85C;
                            continue;
                        }
                        case 0x0207E85C:
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x0207E840, 2, true) + CPUTiming.FetchCycles(0x0207E860, 2, true);
                            // R0 = 0 and R1 = the SP+0x10 buffer. The ADDS #0 copies R6 and sets
                            // flags from it.
                            ctx.R0 = 0;
                            uint _arL = ctx.R6;
                            uint _arR = 0;
                            uint _arD = unchecked(_arL + _arR);
                            ctx.N = (int)_arD < 0;
                            ctx.Z = _arD == 0;
                            ctx.C = _arD < _arL;
                            ctx.V = (int)((_arL ^ _arD) & (_arR ^ _arD)) < 0;
                            ctx.R1 = _arD;
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x02079798, true);
                            ctx.R14 = 0x0207E865;
                            Recomp.PushActiveCall(0x0207E864);
                            Funcs.FUN_02079798(ctx);
                            Recomp.PopActiveCall();
                            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0207E864)) return;
                            _pc = 0x0207E864;
                            continue;
                        }
                        case 0x0207E864:
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x0207E860, 4, true);
                            // The buffer is passed again, this time as R0 with R1 = 0.
                            uint _arL = ctx.R6;
                            uint _arR = 0;
                            uint _arD = unchecked(_arL + _arR);
                            ctx.C = _arD < _arL;
                            ctx.V = (int)((_arL ^ _arD) & (_arR ^ _arD)) < 0;
                            ctx.R0 = _arD;
                            ctx.R1 = 0;
                            ctx.N = (int)ctx.R1 < 0;
                            ctx.Z = ctx.R1 == 0;
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x020B40C0, true);
                            ctx.R14 = 0x0207E86D;
                            Recomp.PushActiveCall(0x0207E86C);
                            Funcs.FUN_020B40C0(ctx);
                            Recomp.PopActiveCall();
                            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0207E86C)) return;
                            _pc = 0x0207E86C;
                            continue;
                        }
                        case 0x0207E86C:
                        {
                            // This call gets no new arguments; R0–R3 are whatever the previous
                            // helper left.
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x0207E860, 2, true);
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x020B46F8, true);
                            ctx.R14 = 0x0207E871;
                            Recomp.PushActiveCall(0x0207E870);
                            Funcs.FUN_020B46F8(ctx);
                            Recomp.PopActiveCall();
                            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0207E870)) return;
                            _pc = 0x0207E870;
                            continue;
                        }
                        case 0x0207E870:
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x0207E860, 4, true);
                            // Reloads the two halfwords after the helpers ran. If +0x18 has
                            // reached +0x1A, R1 = 0x30 is passed; otherwise the 0x0207E87E block
                            // passes 0x2F. Both paths pass R0 = R5 = 0.
                            ctx.R1 = Loads.Halfword(ctx.R4 + 0x18);
                            ctx.R0 = Loads.Halfword(ctx.R4 + 0x1A);
                            uint _cmpL = ctx.R1;
                            uint _cmpR = ctx.R0;
                            ctx.C = _cmpL >= _cmpR;
                            if (!ctx.C)
                            {
                                Scheduler.Cycles += CPUTiming.JumpCycles(0x0207E87E, true);
                                _pc = 0x0207E87E;
                                continue;
                            }
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x0207E860, 3, true);
                            uint _arL = ctx.R5;
                            uint _arR = 0;
                            uint _arD = unchecked(_arL + _arR);
                            ctx.C = _arD < _arL;
                            ctx.V = (int)((_arL ^ _arD) & (_arR ^ _arD)) < 0;
                            ctx.R0 = _arD;
                            ctx.R1 = 0x30;
                            ctx.N = (int)ctx.R1 < 0;
                            ctx.Z = ctx.R1 == 0;
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x0207E882, true);
                            _pc = 0x0207E882;
                            continue;
                        }
                        case 0x0207E87E:
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x0207E860, 1, true) + CPUTiming.FetchCycles(0x0207E880, 1, true);
                            uint _arL = ctx.R5;
                            uint _arR = 0;
                            uint _arD = unchecked(_arL + _arR);
                            ctx.C = _arD < _arL;
                            ctx.V = (int)((_arL ^ _arD) & (_arR ^ _arD)) < 0;
                            ctx.R0 = _arD;
                            ctx.R1 = 0x2F;
                            ctx.N = (int)ctx.R1 < 0;
                            ctx.Z = ctx.R1 == 0;
                            _pc = 0x0207E882;
                            continue;
                        }
                        case 0x0207E882:
                        {
                            // Shared call point for the 0x30 and 0x2F paths from the two blocks
                            // above.
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x0207E880, 2, true);
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205CEA8, true);
                            ctx.R14 = 0x0207E887;
                            Recomp.PushActiveCall(0x0207E886);
                            Funcs.FUN_0205CEA8(ctx);
                            Recomp.PopActiveCall();
                            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0207E886)) return;
                            _pc = 0x0207E886;
                            continue;
                        }
                        case 0x0207E886:
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x0207E880, 6, true);
                            // R4 stops being the entry address and holds 0x021A47F0 again, the
                            // same value as R7. Words at +0x54, +0x24 and +0x38 become R0–R2 for
                            // the next helper.
                            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0207E8C0);
                            ctx.R4 = 0x021A47F0;
                            ctx.R0 = Loads.Word(ctx.R4 + 0x54);
                            ctx.R1 = Loads.Word(ctx.R4 + 0x24);
                            ctx.R2 = Loads.Word(ctx.R4 + 0x38);
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x0207C294, true);
                            ctx.R14 = 0x0207E893;
                            Recomp.PushActiveCall(0x0207E892);
                            Funcs.FUN_0207C294(ctx);
                            Recomp.PopActiveCall();
                            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0207E892)) return;
                            _pc = 0x0207E892;
                            continue;
                        }
                        case 0x0207E892:
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x0207E880, 3, true);
                            ctx.R0 = 1;
                            ctx.N = (int)ctx.R0 < 0;
                            ctx.Z = ctx.R0 == 0;
                            // Stores 1 at 0x021A47F0+0x3C, then skips the flag-set and limit
                            // blocks and goes to the epilogue.
                            Memory.Write32(ctx.R4 + 0x3C, ctx.R0);
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x0207E8B6, true);
                            _pc = 0x0207E8B6;
                            continue;
                        }
                        case 0x0207E898:
                        {
                            // Reached when bit 0 of +0x0E was set. It calls the helper with R0 = 0
                            // and then passes 44 in R1.
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x0207E880, 3, true);
                            ctx.R0 = 0;
                            ctx.N = (int)ctx.R0 < 0;
                            ctx.Z = ctx.R0 == 0;
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x020CCE08, true);
                            ctx.R14 = 0x0207E89F;
                            Recomp.PushActiveCall(0x0207E89E);
                            Funcs.FUN_020CCE08(ctx);
                            Recomp.PopActiveCall();
                            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0207E89E)) return;
                            _pc = 0x0207E89E;
                            continue;
                        }
                        case 0x0207E89E:
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x0207E880, 1, true) + CPUTiming.FetchCycles(0x0207E8A0, 2, true);
                            ctx.R0 = 0;
                            ctx.R1 = 44;
                            ctx.N = (int)ctx.R1 < 0;
                            ctx.Z = ctx.R1 == 0;
                            // Joins the limit path at the shared 0x0207E8AE call, carrying R0 = 0
                            // and R1 = 44.
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x0207E8AE, true);
                            _pc = 0x0207E8AE;
                            continue;
                        }
                        case 0x0207E8A4:
                        {
                            // Reached when +0x18 was already at or above +0x1A on entry. It calls
                            // the same helper as the flag path but passes 45 in R1 afterwards.
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x0207E8A0, 3, true);
                            ctx.R0 = 0;
                            ctx.N = (int)ctx.R0 < 0;
                            ctx.Z = ctx.R0 == 0;
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x020CCE08, true);
                            ctx.R14 = 0x0207E8AB;
                            Recomp.PushActiveCall(0x0207E8AA);
                            Funcs.FUN_020CCE08(ctx);
                            Recomp.PopActiveCall();
                            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0207E8AA)) return;
                            _pc = 0x0207E8AA;
                            continue;
                        }
                        case 0x0207E8AA:
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x0207E8A0, 2, true);
                            ctx.R0 = 0;
                            ctx.R1 = 45;
                            ctx.N = (int)ctx.R1 < 0;
                            ctx.Z = ctx.R1 == 0;
                            _pc = 0x0207E8AE;
                            continue;
                        }
                        case 0x0207E8AE:
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x0207E8A0, 2, true);
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205CEA8, true);
                            ctx.R14 = 0x0207E8B3;
                            Recomp.PushActiveCall(0x0207E8B2);
                            Funcs.FUN_0205CEA8(ctx);
                            Recomp.PopActiveCall();
                            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0207E8B2)) return;
                            _pc = 0x0207E8B2;
                            continue;
                        }
                        case 0x0207E8B2:
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x0207E8A0, 2, true);
                            ctx.R0 = 1;
                            ctx.N = (int)ctx.R0 < 0;
                            ctx.Z = ctx.R0 == 0;
                            // Same store of 1 as on the other exit path, here through R7 =
                            // 0x021A47F0. All three exit paths end with 0x021A47F0+0x3C set to 1.
                            Memory.Write32(ctx.R7 + 0x3C, ctx.R0);
                            _pc = 0x0207E8B6;
                            continue;
                        }
                        case 0x0207E8B6:
                        {
                            // Frees the 0xF0 local bytes and pops R3–R7 and the saved LR from the
                            // 24-byte block written at entry. SP is restored to its value on
                            // entry.
                            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x0207E8A0, 2, true);
                            ctx.R13 = ctx.R13 + 0xF0;
                            uint _saveAddr = ctx.R13;
                            ctx.R3 = Memory.Read32(_saveAddr + 0);
                            ctx.R4 = Memory.Read32(_saveAddr + 4);
                            ctx.R5 = Memory.Read32(_saveAddr + 8);
                            ctx.R6 = Memory.Read32(_saveAddr + 12);
                            ctx.R7 = Memory.Read32(_saveAddr + 16);
                            uint _savedLr = Memory.Read32(_saveAddr + 20);
                            Scheduler.Cycles -= CPUTiming.SequentialSaving(_saveAddr, 6, false);
                            ctx.R13 = _saveAddr + 24;
                            // Jump cost uses bit 0 of the popped address as the Thumb state.
                            Scheduler.Cycles += CPUTiming.JumpCycles(_savedLr, (_savedLr & 1) != 0);
                            uint _tgtBase = _savedLr & ~1u;
                            // A pop back to the caller is a normal return. CPSR bit 5 (the Thumb
                            // bit) is set from bit 0 of the popped return address.
                            if (_tgtBase == _entry_lr)
                            {
                                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((_savedLr & 1) << 5), 0xFF);
                                return;
                            }
                            // A popped address that equals one of these block starts restarts the
                            // loop there. The listed addresses are the blocks that are branch
                            // targets.
                            switch (_tgtBase)
                            {
                                case 0x0207E842:
                                case 0x0207E87E:
                                case 0x0207E882:
                                case 0x0207E898:
                                case 0x0207E8A4:
                                case 0x0207E8AE:
                                case 0x0207E8B6:
                                    _pc = _tgtBase;
                                    continue;
                            }
                            // Any other address inside this routine's range can't be resumed. It
                            // raises a jump error that carries the routine name and the popped
                            // value.
                            if (_tgtBase >= 0x0207E7D6u && _tgtBase < 0x0207E8CCu) throw Recomp.JumpError("FUN_0207E7D4", 0x0207E8B8, _savedLr);
                            // An address outside the routine goes to the indirect jump. TailJump
                            // then gets the current R14 and the entry LR. The Thumb bit in CPSR is
                            // set from bit 0 of the popped address, as in the normal return.
                            uint _rlr = ctx.R14;
                            Recomp.IndirectJump(ctx, _savedLr);
                            Recomp.TailJump(ctx, _rlr, _entry_lr);
                            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((_savedLr & 1) << 5), 0xFF);
                            return;
                        }
                        // A `_pc` that matches no case label leaves the routine without running
                        // the epilogue.
                        default:
                            return;
                    }
                }
            }
        }
    }
}
