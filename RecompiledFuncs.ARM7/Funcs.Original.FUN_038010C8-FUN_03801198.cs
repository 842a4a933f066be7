#nullable disable
#pragma warning disable CS0219, CS8600, CS8601, CS8602, CS8603, CS8604, CS8618, CS8625
namespace RecompiledFuncs.ARM7
{
    using static NTRModern.ARM7.Memory;
    using LibRecomp.ARM7;
    using LibRecomp;

    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Inputs: R0 is the structure to fill, R1 and R2 supply bytes written into it on
            /// success, and R3 is a value forwarded to the helpers. The caller's stack word at
            /// offset 0 is a table base, and the word at offset 4 is the descriptor pointer.
            /// </summary>
            public static void FUN_038010C8(RecompContext ctx) {
                LibRecomp.ARM7.Recomp.NoteEntry(0x038010C8u);
                // Bit 0 is cleared so that the return comparison ignores the Thumb marker in LR.
                uint _savedReturn = ctx.R14 & 4294967294u;
                uint _blk = 0x038010C8u;
                // When a resume is pending, the first listed address that TakePendingResume
                // accepts becomes the starting block. This skips the entry block's push and event
                // check, so later blocks use the stack slots and registers exactly as they stand.
                if (LibRecomp.ARM7.Recomp.HasPendingResume) {
                    foreach (uint _resumePoint in new uint[] {
                        0x038010E0u, 0x038010F8u, 0x0380110Eu, 0x03801114u, 0x03801118u, 0x0380111Cu,
                        0x03801120u, 0x0380112Au, 0x0380113Au, 0x0380113Cu, 0x0380113Eu, 0x03801148u,
                        0x0380114Au, 0x03801152u, 0x03801154u, 0x03801156u, 0x0380115Eu, 0x03801172u,
                        0x0380117Au, 0x03801182u, 0x0380118Au, 0x03801192u }) {
                        // The loop stops at the first accepted point, so at most one candidate is
                        // taken. If none matches, execution starts at the entry block.
                        if (LibRecomp.ARM7.Recomp.TakePendingResume(_resumePoint)) {
                            _blk = _resumePoint;
                            break;
                        }
                    }
                }

                // Sets N and Z from the moved value, clears C and V, and returns the value
                // unchanged for use as a call argument.
                uint MovFlags(uint value) {
                    ctx.N = (int)value < 0;
                    ctx.Z = value == 0;
                    ctx.C = false;
                    ctx.V = false;
                    return value;
                }

                // The loop ends only through a return or a throw. Each case's break leaves only
                // the inner switch, after _blk has been set to the next block.
                while (true) {
                    switch (_blk) {
                        case 0x038010C8u: {
                            NTRModern.ARM7.Scheduler.Cycles += 22;
                            LibRecomp.ARM7.Recomp.NoteBlock(ctx, 0x038010C8u);
                            // Pending scheduler events are serviced only here, once per entry;
                            // later blocks only add to the cycle count.
                            if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent) { LibRecomp.ARM7.Recomp.HandleEvents(ctx, 0x038010C8u); }
                            uint _nsp = ctx.R13;
                            // This is a push of R1 to R7 and LR into 32 bytes below SP. The slots
                            // are R1 at +0, R2 at +4, and so on, with LR at +28, and the pop at
                            // 0x03801192 reads them back in the same layout.
                            uint _nsa = _nsp - 32;
                            NTRModern.ARM7.Memory.Write32(_nsa + 0, ctx.R1);
                            NTRModern.ARM7.Memory.Write32(_nsa + 4, ctx.R2);
                            NTRModern.ARM7.Memory.Write32(_nsa + 8, ctx.R3);
                            NTRModern.ARM7.Memory.Write32(_nsa + 12, ctx.R4);
                            NTRModern.ARM7.Memory.Write32(_nsa + 16, ctx.R5);
                            NTRModern.ARM7.Memory.Write32(_nsa + 20, ctx.R6);
                            NTRModern.ARM7.Memory.Write32(_nsa + 24, ctx.R7);
                            NTRModern.ARM7.Memory.Write32(_nsa + 28, ctx.R14);
                            // The eight consecutive stores are billed at a sequential rate, so the
                            // saving is subtracted from the per-block cost.
                            NTRModern.ARM7.Scheduler.Cycles -= LibRecomp.ARM7.CPUTiming.SequentialSaving(_nsa, 8);
                            ctx.R13 = _nsp - 32;
                            // With SP lowered by 32, SP+36 is the caller's SP+4, which holds the
                            // descriptor pointer. R4 keeps that pointer until the exit block.
                            ctx.R4 = LibRecomp.ARM7.Loads.Word((ctx.R13 + 36));
                            ctx.R5 = ctx.R0;
                            // R7 takes descriptor byte 10 and R6 a copy of R3. These are the
                            // values that later reach FUN_037FFABC and the first three helpers.
                            ctx.R7 = NTRModern.ARM7.Memory.Read8(ctx.R4 + 10);
                            ctx.R6 = ctx.R3;
                            // These stores rewrite the R1 and R2 slots with the same values. Block
                            // 0x0380115E reads them as the caller's R1 and R2, and the exit pop
                            // restores them.
                            NTRModern.ARM7.Memory.Write32(ctx.R13, ctx.R1);
                            NTRModern.ARM7.Memory.Write32(ctx.R13 + 4, ctx.R2);
                            // A byte-10 value of 255 forces R6 to 0xFFFFFFFF and R7 to 0. Any
                            // other value keeps R6 equal to R3 and R7 equal to the byte. The two
                            // outcomes cost 6 and 4 extra cycles respectively.
                            ctx.Z = ctx.R7 - 255u == 0;
                            if (!ctx.Z) {
                                NTRModern.ARM7.Scheduler.Cycles += 4;
                            } else {
                                NTRModern.ARM7.Scheduler.Cycles += 6;
                                ctx.R6 = 0;
                                ctx.R6 = ~ctx.R6;
                                ctx.R7 = 0;
                            }
                            _blk = 0x038010E0u;
                            break;
                        }
                        case 0x038010E0u: {
                            NTRModern.ARM7.Scheduler.Cycles += 8;
                            // Descriptor byte 0 is the type. C set with Z clear means an unsigned
                            // value above 4, so a type of 5 or more goes straight to the failure
                            // block 0x03801154.
                            ctx.R0 = NTRModern.ARM7.Memory.Read8(ctx.R4);
                            ctx.Z = ctx.R0 - 4u == 0;
                            ctx.C = ctx.R0 >= 4u;
                            if (ctx.C && !ctx.Z) {
                                NTRModern.ARM7.Scheduler.Cycles += 4;
                                _blk = 0x03801154u;
                                break;
                            }
                            NTRModern.ARM7.Scheduler.Cycles += 14;
                            ctx.R1 = ctx.R0;
                            // The table byte is read from 0x038010EC + 6 + type. The shift pair
                            // sign-extends the low halfword, which leaves a 0 to 255 byte
                            // unchanged. The target is 58724596 plus that byte.
                            ctx.R1 = ctx.R1 + 58724588;
                            ctx.R1 = NTRModern.ARM7.Memory.Read8(ctx.R1 + 6);
                            ctx.R1 = ctx.R1 << 16;
                            ctx.R1 = (uint) (((int)ctx.R1) >> 16);
                            uint _swTgt = (58724596 + (uint)ctx.R1);
                            NTRModern.ARM7.Scheduler.Cycles += LibRecomp.ARM7.CPUTiming.JumpCycles(_swTgt, true);
                            // Only these four block starts are valid table targets. Any other sum
                            // throws SwitchError tagged with the dispatch address.
                            switch (_swTgt & ~1u) {
                                case 0x038010F8u: _blk = 0x038010F8u; break;
                                case 0x0380113Eu: _blk = 0x0380113Eu; break;
                                case 0x0380114Au: _blk = 0x0380114Au; break;
                                case 0x03801154u: _blk = 0x03801154u; break;
                                default:
                                    throw LibRecomp.ARM7.Recomp.SwitchError("FUN_038010C8", 0x038010F0u, _swTgt);
                            }
                            break;
                        }
                        case 0x038010F8u: {
                            NTRModern.ARM7.Scheduler.Cycles += 4;
                            // R0 still holds the type byte. Every value other than 1 builds a
                            // packed source value at 0x03801120 instead of looking it up.
                            ctx.Z = ctx.R0 - 1u == 0;
                            if (!ctx.Z) {
                                NTRModern.ARM7.Scheduler.Cycles += 4;
                                _blk = 0x03801120u;
                                break;
                            }
                            NTRModern.ARM7.Scheduler.Cycles += 24;
                            // The halfword at descriptor+4 is an index with an 8-byte stride into
                            // the table at the caller's SP+0, and R0 takes the word at offset 24
                            // of that entry. For example, index 3 reads table+48.
                            ctx.R2 = LibRecomp.ARM7.Loads.Halfword((ctx.R4 + 4));
                            ctx.R0 = LibRecomp.ARM7.Loads.Word((ctx.R13 + 32));
                            ctx.R2 = ctx.R2 << 3;
                            ctx.R0 = ctx.R0 + ctx.R2;
                            ctx.R0 = LibRecomp.ARM7.Loads.Word((ctx.R0 + 24));
                            // R1 takes the halfword at descriptor+2, which is bound-checked next
                            // and passed to FUN_03801098.
                            ctx.R1 = LibRecomp.ARM7.Loads.Halfword((ctx.R4 + 2));
                            // A zero word means no entry, so R2 is set to 0 at 0x03801114 and the
                            // routine fails.
                            ctx.Z = ctx.R0 == 0;
                            if (!ctx.Z) {
                                NTRModern.ARM7.Scheduler.Cycles += 4;
                                _blk = 0x0380110Eu;
                            } else {
                                NTRModern.ARM7.Scheduler.Cycles += 2;
                                NTRModern.ARM7.Scheduler.Cycles += 4;
                                _blk = 0x03801114u;
                            }
                            break;
                        }
                        case 0x0380110Eu: {
                            NTRModern.ARM7.Scheduler.Cycles += 8;
                            // R1 is compared unsigned against the word at entry+56. Only C decides
                            // the branch: with a count of 4, R1 = 3 calls FUN_03801098, while R1 =
                            // 4 gives R2 = 0.
                            ctx.R2 = LibRecomp.ARM7.Loads.Word(ctx.R0 + 56);
                            uint _nscmp = ctx.R1 - ctx.R2;
                            ctx.N = (int)_nscmp < 0;
                            ctx.Z = _nscmp == 0;
                            ctx.C = ctx.R1 >= ctx.R2;
                            ctx.V = ((ctx.R1 ^ ctx.R2) & (ctx.R1 ^ _nscmp) & 0x80000000u) != 0;
                            if (!ctx.C) {
                                NTRModern.ARM7.Scheduler.Cycles += 4;
                                _blk = 0x03801118u;
                                break;
                            }
                            _blk = 0x03801114u;
                            break;
                        }
                        case 0x03801114u: {
                            NTRModern.ARM7.Scheduler.Cycles += 4;
                            // A zero R2 makes 0x0380112A take the failure path.
                            ctx.R2 = 0;
                            NTRModern.ARM7.Scheduler.Cycles += 4;
                            _blk = 0x0380112Au;
                            break;
                        }
                        case 0x03801118u: {
                            NTRModern.ARM7.Scheduler.Cycles += 4;
                            NTRModern.ARM7.Scheduler.Cycles += 4;
                            // LR is set to the return address with bit 0 set for a Thumb return.
                            // If an unwind is in progress and resuming at 0x0380111C is refused,
                            // the method returns at once and leaves this routine's pushed frame on
                            // the stack.
                            ctx.R14 = 0x0380111Du;
                            LibRecomp.ARM7.Recomp.PushActiveCall(0x0380111Cu);
                            Funcs.FUN_03801098(ctx);
                            LibRecomp.ARM7.Recomp.PopActiveCall();
                            if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(0x0380111Cu)) return;
                            _blk = 0x0380111Cu;
                            break;
                        }
                        case 0x0380111Cu: {
                            NTRModern.ARM7.Scheduler.Cycles += 4;
                            // The result of FUN_03801098 becomes the source value that 0x0380112A
                            // tests and passes on.
                            ctx.R2 = ctx.R0;
                            NTRModern.ARM7.Scheduler.Cycles += 4;
                            _blk = 0x0380112Au;
                            break;
                        }
                        case 0x03801120u: {
                            NTRModern.ARM7.Scheduler.Cycles += 14;
                            // The halfword at +4 forms the upper 16 bits and the halfword at +2
                            // the lower 16 bits. For example, 0x0012 and 0x0034 give 0x00120034,
                            // which is zero only when both halfwords are zero.
                            ctx.R0 = LibRecomp.ARM7.Loads.Halfword((ctx.R4 + 4));
                            ctx.R1 = ctx.R0 << 16;
                            ctx.R0 = LibRecomp.ARM7.Loads.Halfword((ctx.R4 + 2));
                            ctx.R2 = ctx.R1;
                            ctx.R2 = ctx.R2 | ctx.R0;
                            _blk = 0x0380112Au;
                            break;
                        }
                        case 0x0380112Au: {
                            NTRModern.ARM7.Scheduler.Cycles += 4;
                            // A zero source falls through 0x0380113C to 0x03801154, which returns
                            // 0.
                            ctx.Z = ctx.R2 == 0;
                            if (ctx.Z) {
                                NTRModern.ARM7.Scheduler.Cycles += 4;
                                _blk = 0x0380113Cu;
                                break;
                            }
                            NTRModern.ARM7.Scheduler.Cycles += 12;
                            // FUN_037FF9A4 receives R0 = structure, R1 = source, R2 = source + 12
                            // (for example 0x100 becomes 0x10C) and R3 = R6.
                            ctx.R1 = ctx.R2;
                            ctx.R0 = ctx.R5;
                            ctx.R2 = ctx.R2 + 12;
                            ctx.R3 = MovFlags(ctx.R6);
                            NTRModern.ARM7.Scheduler.Cycles += 4;
                            ctx.R14 = 0x0380113Bu;
                            LibRecomp.ARM7.Recomp.PushActiveCall(0x0380113Au);
                            Funcs.FUN_037FF9A4(ctx);
                            LibRecomp.ARM7.Recomp.PopActiveCall();
                            if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(0x0380113Au)) return;
                            _blk = 0x0380113Au;
                            break;
                        }
                        case 0x0380113Au: {
                            // This block is cycle accounting only. The helper's R0 then reaches
                            // the success test at 0x03801156.
                            NTRModern.ARM7.Scheduler.Cycles += 2;
                            NTRModern.ARM7.Scheduler.Cycles += 4;
                            _blk = 0x03801156u;
                            break;
                        }
                        case 0x0380113Cu: {
                            // This block is reached only with a zero source and adds branch cycles
                            // before failing.
                            NTRModern.ARM7.Scheduler.Cycles += 2;
                            NTRModern.ARM7.Scheduler.Cycles += 4;
                            _blk = 0x03801154u;
                            break;
                        }
                        case 0x0380113Eu: {
                            NTRModern.ARM7.Scheduler.Cycles += 12;
                            // FUN_037FF9CC receives R0 = structure, R1 = the halfword at
                            // descriptor+2 and R2 = R6.
                            ctx.R1 = LibRecomp.ARM7.Loads.Halfword((ctx.R4 + 2));
                            ctx.R0 = ctx.R5;
                            ctx.R2 = MovFlags(ctx.R6);
                            NTRModern.ARM7.Scheduler.Cycles += 4;
                            ctx.R14 = 0x03801149u;
                            LibRecomp.ARM7.Recomp.PushActiveCall(0x03801148u);
                            Funcs.FUN_037FF9CC(ctx);
                            LibRecomp.ARM7.Recomp.PopActiveCall();
                            if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(0x03801148u)) return;
                            _blk = 0x03801148u;
                            break;
                        }
                        case 0x03801148u: {
                            NTRModern.ARM7.Scheduler.Cycles += 2;
                            NTRModern.ARM7.Scheduler.Cycles += 4;
                            _blk = 0x03801156u;
                            break;
                        }
                        case 0x0380114Au: {
                            NTRModern.ARM7.Scheduler.Cycles += 8;
                            // FUN_037FF9FC receives only R0 = structure and R1 = R6.
                            ctx.R0 = ctx.R5;
                            ctx.R1 = MovFlags(ctx.R6);
                            NTRModern.ARM7.Scheduler.Cycles += 4;
                            ctx.R14 = 0x03801153u;
                            LibRecomp.ARM7.Recomp.PushActiveCall(0x03801152u);
                            Funcs.FUN_037FF9FC(ctx);
                            LibRecomp.ARM7.Recomp.PopActiveCall();
                            if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(0x03801152u)) return;
                            _blk = 0x03801152u;
                            break;
                        }
                        case 0x03801152u: {
                            NTRModern.ARM7.Scheduler.Cycles += 2;
                            NTRModern.ARM7.Scheduler.Cycles += 4;
                            _blk = 0x03801156u;
                            break;
                        }
                        case 0x03801154u: {
                            NTRModern.ARM7.Scheduler.Cycles += 2;
                            // R0 = 0 is the failure result that the common test below turns into a
                            // return value of 0.
                            ctx.R0 = 0;
                            _blk = 0x03801156u;
                            break;
                        }
                        case 0x03801156u: {
                            NTRModern.ARM7.Scheduler.Cycles += 4;
                            // The flags are set as for a compare with zero. A zero R0 returns 0
                            // through the exit block, and a nonzero R0 continues to the copying
                            // blocks.
                            ctx.Z = ctx.R0 == 0;
                            ctx.C = true;
                            ctx.V = false;
                            if (!ctx.Z) {
                                NTRModern.ARM7.Scheduler.Cycles += 4;
                                _blk = 0x0380115Eu;
                            } else {
                                NTRModern.ARM7.Scheduler.Cycles += 4;
                                ctx.R0 = 0;
                                ctx.N = false;
                                ctx.Z = true;
                                NTRModern.ARM7.Scheduler.Cycles += 4;
                                _blk = 0x03801192u;
                            }
                            break;
                        }
                        case 0x0380115Eu: {
                            NTRModern.ARM7.Scheduler.Cycles += 28;
                            // Three bytes are written before any further call: the caller's R1
                            // goes to structure+8, descriptor byte 6 to +5, and the caller's R2 to
                            // +9. Only the low byte of each word is kept.
                            ctx.R0 = LibRecomp.ARM7.Loads.Word(ctx.R13);
                            NTRModern.ARM7.Memory.Write8(ctx.R5 + 8, (byte)ctx.R0);
                            ctx.R0 = NTRModern.ARM7.Memory.Read8(ctx.R4 + 6);
                            NTRModern.ARM7.Memory.Write8(ctx.R5 + 5, (byte)ctx.R0);
                            ctx.R0 = LibRecomp.ARM7.Loads.Word(ctx.R13 + 4);
                            NTRModern.ARM7.Memory.Write8(ctx.R5 + 9, (byte)ctx.R0);
                            // Descriptor byte 7 is the second argument to FUN_037FFA88, with the
                            // structure in R0.
                            ctx.R1 = NTRModern.ARM7.Memory.Read8(ctx.R4 + 7);
                            ctx.R0 = MovFlags(ctx.R5);
                            NTRModern.ARM7.Scheduler.Cycles += 4;
                            ctx.R14 = 0x03801173u;
                            LibRecomp.ARM7.Recomp.PushActiveCall(0x03801172u);
                            Funcs.FUN_037FFA88(ctx);
                            LibRecomp.ARM7.Recomp.PopActiveCall();
                            if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(0x03801172u)) return;
                            _blk = 0x03801172u;
                            break;
                        }
                        case 0x03801172u: {
                            NTRModern.ARM7.Scheduler.Cycles += 10;
                            // Descriptor byte 8 goes to FUN_037FFAA4 in the same R0/R1 pattern.
                            ctx.R1 = NTRModern.ARM7.Memory.Read8(ctx.R4 + 8);
                            ctx.R0 = MovFlags(ctx.R5);
                            NTRModern.ARM7.Scheduler.Cycles += 4;
                            ctx.R14 = 0x0380117Bu;
                            LibRecomp.ARM7.Recomp.PushActiveCall(0x0380117Au);
                            Funcs.FUN_037FFAA4(ctx);
                            LibRecomp.ARM7.Recomp.PopActiveCall();
                            if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(0x0380117Au)) return;
                            _blk = 0x0380117Au;
                            break;
                        }
                        case 0x0380117Au: {
                            NTRModern.ARM7.Scheduler.Cycles += 10;
                            // Descriptor byte 9 goes to FUN_037FFAB8 in the same way.
                            ctx.R1 = NTRModern.ARM7.Memory.Read8(ctx.R4 + 9);
                            ctx.R0 = MovFlags(ctx.R5);
                            NTRModern.ARM7.Scheduler.Cycles += 4;
                            ctx.R14 = 0x03801183u;
                            LibRecomp.ARM7.Recomp.PushActiveCall(0x03801182u);
                            Funcs.FUN_037FFAB8(ctx);
                            LibRecomp.ARM7.Recomp.PopActiveCall();
                            if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(0x03801182u)) return;
                            _blk = 0x03801182u;
                            break;
                        }
                        case 0x03801182u: {
                            NTRModern.ARM7.Scheduler.Cycles += 8;
                            ctx.R0 = ctx.R5;
                            // R7 is descriptor byte 10, or 0 when that byte was 255, and is passed
                            // to FUN_037FFABC.
                            ctx.R1 = MovFlags(ctx.R7);
                            NTRModern.ARM7.Scheduler.Cycles += 4;
                            ctx.R14 = 0x0380118Bu;
                            LibRecomp.ARM7.Recomp.PushActiveCall(0x0380118Au);
                            Funcs.FUN_037FFABC(ctx);
                            LibRecomp.ARM7.Recomp.PopActiveCall();
                            if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(0x0380118Au)) return;
                            _blk = 0x0380118Au;
                            break;
                        }
                        case 0x0380118Au: {
                            NTRModern.ARM7.Scheduler.Cycles += 10;
                            // Descriptor byte 11 minus 64 is stored at structure+10 and truncated
                            // to a byte. For example, 0x50 gives 0x10 and 0x20 wraps to 0xE0. C
                            // records whether the byte was at least 64.
                            ctx.R0 = NTRModern.ARM7.Memory.Read8(ctx.R4 + 11);
                            ctx.C = (ulong)ctx.R0 >= 64;
                            ctx.V = ((ctx.R0 ^ 64) & (ctx.R0 ^ (uint)((ulong)ctx.R0 - 64)) & 0x80000000u) != 0;
                            ctx.R0 = ctx.R0 - 64;
                            NTRModern.ARM7.Memory.Write8(ctx.R5 + 10, (byte)ctx.R0);
                            // R0 = 1 is the success result, with N and Z set to match.
                            ctx.R0 = 1;
                            ctx.N = (int)ctx.R0 < 0;
                            ctx.Z = (uint)ctx.R0 == 0;
                            _blk = 0x03801192u;
                            break;
                        }
                        case 0x03801192u: {
                            NTRModern.ARM7.Scheduler.Cycles += 10;
                            // R1 to R7 are popped from the entry slots and SP is raised by 28. The
                            // next word, the saved LR, is then loaded into R3, which restores SP
                            // to its value on entry. R3 therefore returns holding the return
                            // address rather than the caller's R3.
                            uint _pop = ctx.R13;
                            ctx.R1 = NTRModern.ARM7.Memory.Read32(_pop);
                            ctx.R2 = NTRModern.ARM7.Memory.Read32(_pop + 4);
                            ctx.R3 = NTRModern.ARM7.Memory.Read32(_pop + 8);
                            ctx.R4 = NTRModern.ARM7.Memory.Read32(_pop + 12);
                            ctx.R5 = NTRModern.ARM7.Memory.Read32(_pop + 16);
                            ctx.R6 = NTRModern.ARM7.Memory.Read32(_pop + 20);
                            ctx.R7 = NTRModern.ARM7.Memory.Read32(_pop + 24);
                            NTRModern.ARM7.Scheduler.Cycles -= LibRecomp.ARM7.CPUTiming.SequentialSaving(_pop, 7);
                            ctx.R13 = _pop + 28;
                            uint _popPc = ctx.R13;
                            ctx.R3 = NTRModern.ARM7.Memory.Read32(_popPc);
                            ctx.R13 = _popPc + 4;
                            uint _swTgt = ctx.R3;
                            NTRModern.ARM7.Scheduler.Cycles += LibRecomp.ARM7.CPUTiming.JumpCycles(_swTgt, (_swTgt & 1) != 0);
                            // A target equal to the address saved on entry is a normal return; the
                            // T bit is set from bit 0 of the target.
                            if ((_swTgt & ~1u) == _savedReturn) {
                                // 4294967263 is 0xFFFFFFDF. CPSR bit 5 is cleared and replaced by
                                // bit 0 of the return address before returning.
                                ctx.WriteCPSR((ctx.CPSR & 4294967263u) | ((_swTgt & 1) << 5), 255);
                                return;
                            }
                            // A target at one of these block starts continues the loop there with
                            // bit 0 dropped.
                            switch (_swTgt & ~1u) {
                                case 0x038010E0u:
                                case 0x038010F8u:
                                case 0x0380110Eu:
                                case 0x03801114u:
                                case 0x03801118u:
                                case 0x03801120u:
                                case 0x0380112Au:
                                case 0x0380113Cu:
                                case 0x0380113Eu:
                                case 0x0380114Au:
                                case 0x03801154u:
                                case 0x03801156u:
                                case 0x0380115Eu:
                                case 0x03801192u:
                                    _blk = _swTgt & ~1u;
                                    break;
                                default: {
                                    // The unsigned subtraction wraps addresses below 0x038010CA to
                                    // large values. So only targets from 0x038010CA through
                                    // 0x03801197 that are not listed block starts raise JumpError;
                                    // any other target leaves the routine.
                                    if ((_swTgt & ~1u) - 0x038010CAu < 206u) {
                                        throw LibRecomp.ARM7.Recomp.JumpError("FUN_038010C8", 0x03801196u, _swTgt);
                                    }
                                    // R14 is read before IndirectJump and handed to TailJump
                                    // together with the entry return address, and the T bit then
                                    // follows the jump target.
                                    uint _nslrVal = ctx.R14;
                                    LibRecomp.ARM7.Recomp.IndirectJump(ctx, _swTgt);
                                    LibRecomp.ARM7.Recomp.TailJump(ctx, _nslrVal, _savedReturn);
                                    ctx.WriteCPSR((ctx.CPSR & 4294967263u) | ((_swTgt & 1) << 5), 255);
                                    return;
                                }
                            }
                            break;
                        }
                    }
                }
            }
            /// <summary>
            /// Stores R2's low halfword into a table of 36-byte records whose base is read through
            /// the pointer at 0x038011B0. The record is chosen by R0, and the halfword goes to
            /// offset 32 + 2*R1. R0 returns the record address plus 2*R1.
            /// </summary>
            public static void FUN_03801198(RecompContext ctx) {
                LibRecomp.ARM7.Recomp.NoteEntry(0x03801198u);
                uint _savedReturn = ctx.R14 & 4294967294u;
                NTRModern.ARM7.Scheduler.Cycles += 32;
                LibRecomp.ARM7.Recomp.NoteBlock(ctx, 0x03801198u);
                if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent) { LibRecomp.ARM7.Recomp.HandleEvents(ctx, 0x03801198u); }
                uint _nsp = ctx.R13;
                // R4 and LR are pushed into the 8 bytes below SP.
                uint _nsa = _nsp - 8;
                NTRModern.ARM7.Memory.Write32(_nsa + 0, ctx.R4);
                NTRModern.ARM7.Memory.Write32(_nsa + 4, ctx.R14);
                NTRModern.ARM7.Scheduler.Cycles -= LibRecomp.ARM7.CPUTiming.SequentialSaving(_nsa, 2);
                ctx.R13 = _nsp - 8;
                // Pool-literal load (inlined)
                ctx.R3 = LibRecomp.ARM7.Loads.Word(58724784); // PC-rel/abs literal pool load
                // The record table base is kept in R4.
                ctx.R4 = LibRecomp.ARM7.Loads.Word(ctx.R3);
                ctx.R3 = 36;
                // The multiply cost is charged for the operand 36, before the product is formed.
                NTRModern.ARM7.Scheduler.Cycles += LibRecomp.ARM7.CPUTiming.Multiply(ctx.R3);
                ctx.R3 = unchecked(ctx.R0 * ctx.R3);
                // The record address is base + 36*R0. For example, R0 = 2 gives base + 72.
                ctx.R3 = ctx.R4 + ctx.R3;
                // R1 is a halfword index, so it is doubled before being added with full flag
                // updates. With R0 = 2 and R1 = 1, R0 becomes base + 74.
                ctx.R0 = ctx.R1 << 1;
                uint _nsop2_117 = ctx.R3;
                uint _nssrc2_117 = ctx.R0;
                uint _nss_117 = unchecked(_nsop2_117 + _nssrc2_117);
                ctx.N = (int)(_nss_117) < 0;
                ctx.Z = _nss_117 == 0;
                ctx.C = _nss_117 < _nsop2_117;
                ctx.V = (int)((_nsop2_117 ^ _nss_117) & (_nssrc2_117 ^ _nss_117)) < 0;
                ctx.R0 = _nss_117;
                // The store lands 32 bytes further on, at base + 106 in the example above.
                NTRModern.ARM7.Memory.Write16(ctx.R0 + 32, (ushort)ctx.R2);
                uint _nargir = ctx.R13;
                // R4 is popped first, and then the saved LR is popped into R3. SP returns to its
                // value on entry.
                ctx.R4 = NTRModern.ARM7.Memory.Read32(ctx.R13);
                ctx.R13 = _nargir + 4;
                uint _nargir2 = ctx.R13;
                ctx.R3 = NTRModern.ARM7.Memory.Read32(ctx.R13);
                ctx.R13 = _nargir2 + 4;
                uint _swTgt = ctx.R3;
                NTRModern.ARM7.Scheduler.Cycles += LibRecomp.ARM7.CPUTiming.JumpCycles(_swTgt, (_swTgt & 1) != 0);
                // A target other than the entry return address raises JumpError only when it falls
                // from 0x0380119A through 0x038011AF. Any other target goes through IndirectJump
                // and TailJump.
                if ((_swTgt & ~1u) != (_savedReturn & ~1u)) {
                    if ((_swTgt & ~1u) - 58724762u < 22u) {
                        throw LibRecomp.ARM7.Recomp.JumpError("FUN_03801198", 58724782, _swTgt);
                    }
                    uint _nslrVal = ctx.R14;
                    LibRecomp.ARM7.Recomp.IndirectJump(ctx, _swTgt);
                    LibRecomp.ARM7.Recomp.TailJump(ctx, _nslrVal, _savedReturn);
                }
                // The T bit comes from bit 0 of R14, which this routine does not change.
                ctx.WriteCPSR((ctx.CPSR & 4294967263u) | ((ctx.R14 & 1) << 5), 255);
            }
            /// <summary>
            /// This routine uses no stack and makes no call, so it returns directly through R14.
            /// </summary>
            public static void static_1_038011B4(RecompContext ctx) {
                LibRecomp.ARM7.Recomp.NoteEntry(0x038011B4u);
                uint _savedReturn = ctx.R14 & 4294967294u;
                NTRModern.ARM7.Scheduler.Cycles += 22;
                LibRecomp.ARM7.Recomp.NoteBlock(ctx, 0x038011B4u);
                if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent) { LibRecomp.ARM7.Recomp.HandleEvents(ctx, 0x038011B4u); }
                ctx.R2 = LibRecomp.ARM7.Loads.Word(58743916);
                // R2 becomes the loaded base plus twice R0. Only V is updated by this add; N, Z
                // and C come from the shift that follows.
                ctx.R0 = ctx.R0 << 1;
                uint _nsop2_137 = ctx.R2;
                uint _nssrc2_137 = ctx.R0;
                uint _nss_137 = unchecked(_nsop2_137 + _nssrc2_137);
                ctx.V = (int)((_nsop2_137 ^ _nss_137) & (_nssrc2_137 ^ _nss_137)) < 0;
                ctx.R2 = _nss_137;
                ctx.R0 = 38;
                // 38 shifted left by 4 is 608. N and Z end up false, and C is bit 28 of 38, the
                // last bit shifted out, which is 0.
                uint _shRes = ctx.R0 << 4;
                ctx.N = (int)_shRes < 0;
                ctx.Z = _shRes == 0;
                ctx.C = (ctx.R0 & 0x10000000u) != 0;
                ctx.R0 = _shRes;
                // The store goes to base + 2*index + 608. For example, index 3 writes R1's low
                // halfword at base + 614.
                NTRModern.ARM7.Memory.Write16((ctx.R2 + ctx.R0), (ushort)ctx.R1);
                uint _swTgt = ctx.R14;
                NTRModern.ARM7.Scheduler.Cycles += LibRecomp.ARM7.CPUTiming.JumpCycles(_swTgt, (_swTgt & 1) != 0);
                if ((_swTgt & ~1u) != (_savedReturn & ~1u)) {
                    // A mismatching target raises JumpError only from 0x038011B6 through
                    // 0x038011C7; other targets go through IndirectJump and TailJump.
                    if ((_swTgt & ~1u) - 58724790u < 18u) {
                        throw LibRecomp.ARM7.Recomp.JumpError("static_1_038011B4", 58724802, _swTgt);
                    }
                    uint _nslrVal = ctx.R14;
                    LibRecomp.ARM7.Recomp.IndirectJump(ctx, _swTgt);
                    LibRecomp.ARM7.Recomp.TailJump(ctx, _nslrVal, _savedReturn);
                }
                ctx.WriteCPSR((ctx.CPSR & 4294967263u) | ((ctx.R14 & 1) << 5), 255);
            }
        }
    }
}
#pragma warning restore CS0219, CS8600, CS8601, CS8602, CS8603, CS8604, CS8618, CS8625
#nullable restore
