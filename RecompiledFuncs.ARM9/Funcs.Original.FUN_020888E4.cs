/*
 * Clears a block of fields in emulated memory at 0x021A5C98 and two nearby arrays, picks a value
 * to store at offset 112 from byte tables, then calls FUN_020882B4 once or twice and FUN_02079B44
 * once before returning, adding each instruction's cost to Scheduler.Cycles. Control enters either
 * at the top or, when Recomp has a pending resume, at one of the labels that follow a call or
 * start a block, so each label must find registers as continuing from that address expects. The
 * signed byte at offset 2 of the record steers a jump table into three paths that all meet at
 * region_020888E4_03. The same byte, read again later, decides whether the second FUN_020882B4
 * call runs. R3, R4, R5 and LR are saved on the emulated stack on entry and restored at the end,
 * where the saved return address chooses between a plain return and an indirect jump.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.Stores;
using NTRModern;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            public static void FUN_020888E4(RecompContext ctx)
            {
                Recomp.NoteEntry(0x020888E4u);
                // The caller's return address with the Thumb bit cleared; the epilogue compares
                // the popped return address against it to decide whether a plain return is enough.
                uint __tailTarget = ctx.R14 & ~1u;
                // Taking a resume address skips the prologue, so the frame pushed before the
                // interrupted call has to still be on the emulated stack when the epilogue pops
                // it.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x02088928u)) goto jt_FUN_020888E4_0;
                    if (Recomp.TakePendingResume(0x0208892Cu)) goto jt_FUN_020888E4_1;
                    if (Recomp.TakePendingResume(0x02088932u)) goto region_020888E4_01;
                    if (Recomp.TakePendingResume(0x02088948u)) goto region_020888E4_02;
                    if (Recomp.TakePendingResume(0x0208894Au)) goto region_020888E4_03;
                    if (Recomp.TakePendingResume(0x0208897Au)) goto region_020888E4_04;
                    if (Recomp.TakePendingResume(0x0208898Cu)) goto region_020888E4_05;
                    if (Recomp.TakePendingResume(0x020889A0u)) goto region_020888E4_06;
                    if (Recomp.TakePendingResume(0x020889A6u)) goto region_020888E4_07;
                }

                // The entry block's fetch cost is charged before NoteBlock and the event check, so
                // HandleEvents sees the cycles spent up to this block.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020888E0u, 14, true) + CPUTiming.FetchCycles(0x02088900u, 4, true);
                Recomp.NoteBlock(ctx, 0x020888E4u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020888E4u);
                uint _preSP_block_020888E4_86F53276 = ctx.R13;
                // The four registers are stored lowest first at SP-16 through SP-4 and SP is moved
                // only afterwards, as a full-descending push does; SequentialSaving then refunds
                // cycles for the consecutive accesses.
                uint _block_020888E4_86F53276_SPWriteback = _preSP_block_020888E4_86F53276 - 16;
                Memory.Write32(_block_020888E4_86F53276_SPWriteback, ctx.R3);
                Memory.Write32(_block_020888E4_86F53276_SPWriteback + 4, ctx.R4);
                Memory.Write32(_block_020888E4_86F53276_SPWriteback + 8, ctx.R5);
                Memory.Write32(_block_020888E4_86F53276_SPWriteback + 12, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_block_020888E4_86F53276_SPWriteback, 4, true);
                ctx.R13 = _preSP_block_020888E4_86F53276 - 16;
                // ReadWordCycles charges the literal-pool load that supplies the constant address
                // on the following line; the same pairing recurs wherever a constant address is
                // loaded.
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020889A8u);
                ctx.R0 = (uint)0x021A5C98;
                ctx.R2 = (uint)0;
                // R2 is zero, so these stores clear the words at offsets 116 and 96 and the bytes
                // at 8, 7, 1 and 0 of the record.
                Memory.Write32(ctx.R0 + 116, ctx.R2);
                Memory.Write32(ctx.R0 + 96, ctx.R2);
                Memory.Write8(ctx.R0+ 8, (byte)ctx.R2);
                Memory.Write8(ctx.R0+ 7, (byte)ctx.R2);
                Memory.Write8(ctx.R0+ 1, (byte)ctx.R2);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020889ACu);
                ctx.R1 = (uint)0x0219F7C2;
                Memory.Write8(ctx.R0+ 0, (byte)ctx.R2);
                ctx.R3 = Memory.Read8(ctx.R1);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020889B0u);
                ctx.R1 = (uint)0x020F01F0;
                // The unsigned byte at 0x0219F7C2 indexes the byte table at 0x020F01F0, e.g. index
                // 3 reads 0x020F01F3; the byte found becomes R1 and is stored at offset 112.
                ctx.R1 = Memory.Read8(ctx.R1 + ctx.R3);
                ctx.R3 = 2;
                Memory.Write32(ctx.R0 + 112, ctx.R1);
                // The offset-2 byte is sign-extended, so a stored 0xFF becomes 0xFFFFFFFF.
                ctx.R3 = (uint)(sbyte)Memory.Read8(ctx.R0 + ctx.R3);
                {
                    uint tmp = ctx.R3;
                    uint imm = 19u;
                    uint result = tmp - imm;
                    ctx.Z = result == 0;
                    ctx.C = tmp >= imm;
                    // C set with Z clear is unsigned greater-than, so any value above 19, and
                    // every negative byte after sign extension, skips the jump table and reaches
                    // region_020888E4_03 with R1 still holding the looked-up table byte.
                    if (ctx.C && !ctx.Z)
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x0208894Au, true);
                        goto region_020888E4_03;
                    }
                }

                Scheduler.Cycles += CPUTiming.FetchCycles(0x02088900u, 6, true);
                ctx.R3 = ctx.R3 + 0x0208890E;
                ctx.R3 = Memory.Read8(ctx.R3 + 6u);
                ctx.R3 = ctx.R3 << 16;
                ctx.R3 = (uint) (((int) ctx.R3) >> 16);
                // Index R3 (0 to 19) selects a byte at 0x02088914 + R3; the shift pair
                // sign-extends 16 bits, which cannot change a value below 256, and the byte is
                // added to 0x02088916, e.g. a byte of 0x12 targets 0x02088928, jt_FUN_020888E4_0.
                uint __targetRaw = 0x02088912 + 4 + ctx.R3;
                Scheduler.Cycles += CPUTiming.JumpCycles(__targetRaw, true);
                uint __target = __targetRaw & ~1u;
                // Only three computed targets map to labels; any other address falls through to
                // SwitchError.
                switch (__target)
                {
                    case 0x02088928:
                    {
                        goto jt_FUN_020888E4_0;
                    }
                    case 0x0208892C:
                    {
                        goto jt_FUN_020888E4_1;
                    }
                    case 0x0208894A:
                    {
                        goto region_020888E4_03;
                    }
                }

                throw Recomp.SwitchError("FUN_020888E4", 0x02088912, __targetRaw);

            jt_FUN_020888E4_0:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02088920u, 2, true);
                // This path stores 4 at offset 112 through region_020888E4_02, replacing the table
                // byte stored earlier, and 4 then serves as the index in region_020888E4_03.
                ctx.R1 = 4;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02088948u, true);
                goto region_020888E4_02;

            jt_FUN_020888E4_1:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02088920u, 3, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020889B4u);
                ctx.R4 = (uint)0x021A5E58;
                ctx.R1 = ctx.R2;
                // Sets up a loop over 12 entries of 6 bytes at 0x021A5E58, with R1 and R2 both
                // starting at zero as the value written and the counter.
                ctx.R0 = 6;

            region_020888E4_01:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02088920u, 7, true) + CPUTiming.FetchCycles(0x02088940u, 2, true);
                Recomp.NoteBlock(ctx, 0x02088932u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02088932u);
                ctx.R3 = ctx.R2;
                // Entry i starts at 0x021A5E58 + 6*i, e.g. i = 11 gives offset 66; the halfword
                // and two byte stores zero the first four bytes of each entry.
                ctx.R3 = ctx.R0 * ctx.R3;
                ctx.R5 = ctx.R4 + ctx.R3;
                Memory.Write16(ctx.R4 + ctx.R3, (ushort)ctx.R1);
                Memory.Write8(ctx.R5 + 2, (byte)ctx.R1);
                ctx.R2 = ctx.R2 + 1;
                Memory.Write8(ctx.R5 + 3, (byte)ctx.R1);
                {
                    uint tmp = ctx.R2;
                    uint imm = 12u;
                    uint result = tmp - imm;
                    ctx.N = (int)result < 0;
                    ctx.V = (int)((tmp ^ imm) & (tmp ^ result)) < 0;
                    // N != V after subtracting 12 is signed less-than, so the loop runs for R2 = 0
                    // through 11 and exits when R2 reaches 12.
                    if (ctx.N != ctx.V)
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x02088932u, true);
                        goto region_020888E4_01;
                    }
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02088940u, 2, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020889A8u);
                ctx.R0 = (uint)0x021A5C98;
                // Like the first jump-table path, this one ends by setting R1 to 4 and storing it
                // at offset 112.
                ctx.R1 = 4;

            region_020888E4_02:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02088940u, 1, true);
                Memory.Write32(ctx.R0 + 112, ctx.R1);

            region_020888E4_03:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02088940u, 11, true) + CPUTiming.FetchCycles(0x02088960u, 13, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020889B8u);
                ctx.R0 = (uint)0x02107558;
                // R1 indexes two word tables at 0x02107558 and 0x02107544 with a stride of 4; e.g.
                // R1 = 4 reads 0x02107568 and 0x02107554, and the words are stored at offsets 88
                // and 32.
                ctx.R2 = ctx.R1 << 2;
                ctx.R0 = Loads.Word(ctx.R0 + ctx.R2);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020889A8u);
                ctx.R1 = (uint)0x021A5C98;
                ctx.R3 = 0;
                Memory.Write32(ctx.R1 + 88, ctx.R0);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020889BCu);
                ctx.R0 = (uint)0x02107544;
                ctx.R0 = Loads.Word(ctx.R0 + ctx.R2);
                Memory.Write32(ctx.R1 + 32, ctx.R0);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020889C0u);
                ctx.R0 = (uint)0x021A5D18;
                // 0x021A5D18 lies 128 bytes past the record base, so this clears offset 136 of the
                // same block.
                Memory.Write32(ctx.R0 + 8, ctx.R3);
                Memory.Write32(ctx.R1 + 80, ctx.R3);
                ctx.R0 = 100;
                Memory.Write16(ctx.R1 + 12, (ushort)ctx.R0);
                Memory.Write16(ctx.R1 + 16, (ushort)ctx.R0);
                Memory.Write32(ctx.R1 + 72, ctx.R3);
                // 100 - 101 wraps to 0xFFFFFFFF, which is stored as -1 at offsets 124 and 60.
                ctx.R0 = ctx.R0 - 101;
                Memory.Write32(ctx.R1 + 124, ctx.R0);
                Memory.Write32(ctx.R1 + 60, ctx.R0);
                Memory.Write8(ctx.R1 + 4, (byte)ctx.R3);
                Memory.Write8(ctx.R1 + 14, (byte)ctx.R3);
                Memory.Write8(ctx.R1 + 15, (byte)ctx.R3);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020889C4u);
                // 0x021A5D4C is 180 bytes past the record base; the loop below zeroes 12
                // consecutive words there, offsets 180 through 227, with R0 = 0 as the value and
                // R3 as the counter.
                ctx.R1 = (uint)0x021A5D4C;
                ctx.R0 = ctx.R3;

            region_020888E4_04:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02088960u, 3, true) + CPUTiming.FetchCycles(0x02088980u, 2, true);
                Recomp.NoteBlock(ctx, 0x0208897Au);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0208897Au);
                ctx.R2 = ctx.R3 << 2;
                ctx.R3 = ctx.R3 + 1;
                Memory.Write32(ctx.R1 + ctx.R2, ctx.R0);
                {
                    uint tmp = ctx.R3;
                    uint imm = 12u;
                    uint result = tmp - imm;
                    ctx.N = (int)result < 0;
                    ctx.V = (int)((tmp ^ imm) & (tmp ^ result)) < 0;
                    // The same signed less-than test as the first loop, stopping after index 11.
                    if (ctx.N != ctx.V)
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x0208897Au, true);
                        goto region_020888E4_04;
                    }
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02088980u, 4, true);
                ctx.R1 = ctx.R0;
                {
                    uint tmp = ctx.R0;
                    uint imm = 0u;
                    uint result = tmp + imm;
                    ctx.N = (int)result < 0;
                    ctx.Z = result == 0;
                    ctx.C = result < tmp;
                    ctx.V = (int)((tmp ^ result) & (imm ^ result)) < 0;
                    // Adding zero with flags copies R0 into R2 and sets N, Z, C and V as a
                    // flag-setting move would; R0, R1 and R2 all reach FUN_020882B4 as zero.
                    ctx.R2 = result;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020882B4u, true);
                // LR gets the next address with bit 0 set so the callee returns in Thumb state;
                // PushActiveCall records the call site so an unwind can resume at
                // region_020888E4_05.
                ctx.R14 = 0x0208898Du;
                Recomp.PushActiveCall(0x0208898Cu);
                Funcs.FUN_020882B4(ctx);
                Recomp.PopActiveCall();
                // If the callee starts an unwind that TryResumeAt does not claim for this address,
                // the method returns at once without restoring the saved registers or SP.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0208898Cu)) return;

            region_020888E4_05:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02088980u, 5, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020889A8u);
                ctx.R1 = (uint)0x021A5C98;
                ctx.R0 = 2;
                // The offset-2 byte is read again after the call, so any change FUN_020882B4 made
                // to it decides the branch.
                ctx.R0 = (uint)(sbyte)Memory.Read8(ctx.R1 + ctx.R0);
                {
                    uint tmp = ctx.R0;
                    uint imm = 1u;
                    uint result = tmp - imm;
                    ctx.Z = result == 0;
                    ctx.C = tmp >= imm;
                    ctx.V = (int)((tmp ^ imm) & (tmp ^ result)) < 0;
                }
                // The second call runs only when the byte equals 1, with R0 = 7, R1 = 4 and R2 =
                // 1; otherwise only the branch cycles are charged before region_020888E4_06.
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020889A0u, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x02088980u, 5, true);
                    ctx.R0 = 7;
                    ctx.R1 = 4;
                    uint value = 1u;
                    ctx.N = (int)value < 0;
                    ctx.Z = value == 0;
                    ctx.R2 = value;
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020882B4u, true);
                    ctx.R14 = 0x020889A1u;
                    Recomp.PushActiveCall(0x020889A0u);
                    Funcs.FUN_020882B4(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020889A0u)) return;
                }

            region_020888E4_06:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020889A0u, 3, true);
                {
                    uint value = 1u;
                    ctx.N = (int)value < 0;
                    ctx.Z = value == 0;
                    // FUN_02079B44 is called with R0 = 1 and the same push, pop and unwind checks
                    // as the two earlier calls.
                    ctx.R0 = value;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02079B44u, true);
                ctx.R14 = 0x020889A7u;
                Recomp.PushActiveCall(0x020889A6u);
                Funcs.FUN_02079B44(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020889A6u)) return;

            region_020888E4_07:
                Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x020889A0u, 1, true);
                uint _preSP_pop = ctx.R13;
                uint _popBase = _preSP_pop;
                // Reloads R3, R4 and R5 from the frame pushed on entry and reads the saved LR as
                // the return address; SP then moves back up by 16.
                ctx.R3 = Memory.Read32(_popBase);
                ctx.R4 = Memory.Read32(_popBase + 4);
                ctx.R5 = Memory.Read32(_popBase + 8);
                uint _returnAddress = Memory.Read32(_popBase + 12);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_popBase, 4, false);
                ctx.R13 = _preSP_pop + 16;
                Scheduler.Cycles += CPUTiming.JumpCycles(_returnAddress, (_returnAddress & 1u) != 0);
                // When the popped address equals the entry LR the method just returns to its C#
                // caller; any other address is handled as a jump.
                if ((_returnAddress & ~1u) != __tailTarget)
                {
                    uint _returnTarget = _returnAddress & ~1u;
                    // A popped address that matches one of these labels continues inside this
                    // method.
                    switch (_returnTarget)
                    {
                        case 0x02088928:
                        {
                            goto jt_FUN_020888E4_0;
                        }
                        case 0x0208892C:
                        {
                            goto jt_FUN_020888E4_1;
                        }
                        case 0x02088932:
                        {
                            goto region_020888E4_01;
                        }
                        case 0x02088948:
                        {
                            goto region_020888E4_02;
                        }
                        case 0x0208894A:
                        {
                            goto region_020888E4_03;
                        }
                        case 0x0208897A:
                        {
                            goto region_020888E4_04;
                        }
                        case 0x020889A0:
                        {
                            goto region_020888E4_06;
                        }
                    }
                    // The unsigned subtraction makes one range check for 0x020888E6 up to
                    // 0x020889C7; an address in that range without a label throws JumpError, while
                    // one outside it goes to IndirectJump and then TailJump with the current LR.
                    if (_returnTarget - 0x020888E6u < 226u)
                    {
                        throw Recomp.JumpError("FUN_020888E4", 0x020889A6u, _returnAddress);
                    }
                    uint _savedLR = ctx.R14;
                    Recomp.IndirectJump(ctx, _returnAddress);
                    Recomp.TailJump(ctx, _savedLR, __tailTarget);
                }
                // This copies bit 0 of the return address into CPSR bit 5, so an odd return address
                // resumes in Thumb state.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((_returnAddress & 1u) << 5), 255);
            }
        }
    }
}
