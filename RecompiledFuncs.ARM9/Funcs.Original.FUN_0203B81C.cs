/*
 * Runs one ARM9 Thumb routine against a shared register context. Each step charges its cycle cost
 * to the scheduler, and after an unwind the method can re-enter at any call-return label. The
 * routine saves R4–R7 and LR, reserves a 44-byte frame and keeps its first argument in R4 as an
 * object base. If FUN_020620FC returns zero, it copies 12-byte values through the frame and calls
 * helpers on fields at offsets 420 to 444. On that path it also picks a value 0–3 from a jump
 * table and reads two signed halfwords from a table at 34462712. Otherwise it loops over a count
 * and stride returned by FUN_02026E04, calling a function pointer for each element, and both paths
 * share one epilogue that pops the saved registers.
 */
using System;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using System.Runtime.CompilerServices;
using LibRecomp.ARM9;
using static LibRecomp.ARM9.Recomp;
namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Arguments and results travel in ctx.R0–R3, with R0 taken as the object base, and
            /// memory goes through NTRModern.ARM9.Memory. Every call-site address passed to
            /// PushActiveCall below also appears in the resume list, so a pending resume can
            /// re-enter after any direct call.
            /// </summary>
            public static void FUN_0203B81C(LibRecomp.RecompContext ctx)
            {
                {
                    NoteEntry(0x203B81Cu);
                    // LR with the Thumb bit cleared; the epilogue compares the popped PC against
                    // it to tell an ordinary return from any other target.
                    uint _retAddr = ctx.R14 & ~1u;
                    // While an unwind is being replayed, each TakePendingResume checks one return
                    // point, and the decimal values are label addresses (33798182 is 0x203B826). A
                    // match jumps straight into the body and skips the prologue, so the saved
                    // registers and the 44-byte frame must already be on the emulated stack.
                    if (HasPendingResume)
                    {
                        if (TakePendingResume(33798182u)) goto bb_0203B826;
                        if (TakePendingResume(33798240u)) goto bb_0203B860;
                        if (TakePendingResume(33798252u)) goto bb_0203B86C;
                        if (TakePendingResume(33798264u)) goto bb_0203B878;
                        if (TakePendingResume(33798292u)) goto bb_0203B894;
                        if (TakePendingResume(33798298u)) goto bb_0203B89A;
                        if (TakePendingResume(33798304u)) goto bb_0203B8A0;
                        if (TakePendingResume(33798314u)) goto bb_0203B8AA;
                        if (TakePendingResume(33798338u)) goto bb_0203B8C2;
                        if (TakePendingResume(33798342u)) goto bb_0203B8C6;
                        if (TakePendingResume(33798346u)) goto bb_0203B8CA;
                        if (TakePendingResume(33798350u)) goto bb_0203B8CE;
                        if (TakePendingResume(33798352u)) goto bb_0203B8D0;
                        if (TakePendingResume(33798354u)) goto bb_0203B8D2;
                        if (TakePendingResume(33798380u)) goto bb_0203B8EC;
                        if (TakePendingResume(33798396u)) goto bb_0203B8FC;
                        if (TakePendingResume(33798404u)) goto bb_0203B904;
                        if (TakePendingResume(33798406u)) goto bb_0203B906;
                        if (TakePendingResume(33798412u)) goto bb_0203B90C;
                        if (TakePendingResume(33798420u)) goto bb_0203B914;
                        if (TakePendingResume(33798428u)) goto bb_0203B91C;
                        if (TakePendingResume(33798432u)) goto bb_0203B920;
                        if (TakePendingResume(33798442u)) goto bb_0203B92A;
                    }
                    // The prologue cost is charged before NoteBlock and the event check, so a due
                    // scheduler event is handled before any register is saved.
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33798144u, 2, true) + CPUTiming.FetchCycles(33798176u, 3, true);
                    NoteBlock(ctx, 0x203B81Cu);
                    // Events are serviced only when the accumulated cycle count has reached
                    // NextEvent.
                    if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) HandleEvents(ctx, 0x203B81Cu);
                    {
                        // Stores R4–R7 and LR as five ascending words starting at SP-20, the
                        // layout of a Thumb PUSH, then lowers SP by 20.
                        uint _pushAddr = ctx.R13;
                        uint _pushEa1 = _pushAddr - 20;
                        NTRModern.ARM9.Memory.Write32(_pushEa1 + 0, ctx.R4);
                        NTRModern.ARM9.Memory.Write32(_pushEa1 + 4, ctx.R5);
                        NTRModern.ARM9.Memory.Write32(_pushEa1 + 8, ctx.R6);
                        NTRModern.ARM9.Memory.Write32(_pushEa1 + 12, ctx.R7);
                        NTRModern.ARM9.Memory.Write32(_pushEa1 + 16, ctx.R14);
                        // Sequential stores cost less than separate ones, so SequentialSaving is
                        // subtracted from the cycles already charged.
                        NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(_pushEa1, 5, true);
                        ctx.R13 = _pushAddr - 20u;
                    }

                    // Reserves the 44-byte frame. From here [SP+0] holds a stack argument and
                    // [SP+4] a pointer to SP+32, while SP+8, SP+20 and SP+32 each start a 12-byte
                    // buffer.
                    ctx.R13 = ctx.R13 - 44u;

                    // Adding zero copies R0 into R4 and sets flags as a flag-setting move would: N
                    // and Z come from the value, and C and V come out clear. R4 holds the object
                    // base for the rest of the routine.
                    uint _maLhs0 = ctx.R0;
                    uint _maRhs0 = 0u;
                    uint _maRes0 = _maLhs0 + _maRhs0;
                    ctx.N = (int)_maRes0 < 0;
                    ctx.Z = _maRes0 == 0;
                    ctx.C = _maRes0 < _maLhs0;
                    ctx.V = (int)((_maLhs0 ^ _maRes0) & (_maRhs0 ^ _maRes0)) < 0;
                    ctx.R4 = _maRes0;

                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33956092u, true);
                    // LR gets the return label with bit 0 set (33798183 = 0x203B826 | 1), marking
                    // the return as Thumb.
                    ctx.R14 = 33798183u;
                    // PushActiveCall and PopActiveCall bracket the call with its call-site
                    // address. If the callee starts an unwind, the method returns unless
                    // TryResumeAt accepts this address, in which case execution continues at the
                    // next label.
                    PushActiveCall(33798182u);
                    Funcs.FUN_020620FC(ctx);
                    PopActiveCall();
                    if (IsUnwinding && !TryResumeAt(33798182u)) return;
                bb_0203B826:
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33798176u, 2, true);

                    // Only Z is updated from R0 here; N, C and V keep their earlier values.
                    uint _maLhs = ctx.R0;
                    ctx.Z = _maLhs == 0;

                    // A nonzero result from FUN_020620FC selects the element loop at bb_0203B906,
                    // and zero falls into the field-copy path below.
                    if (!ctx.Z)
                    {
                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33798406u, true);
                        goto bb_0203B906;
                    }
                    NTRModern.ARM9.Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33798176u, 11, true) + CPUTiming.FetchCycles(33798208u, 16, true);

                    // 27 << 4 gives 432, the offset of a pointer field in the R4 object; 432 - 4 =
                    // 428 addresses the neighbouring field.
                    ctx.R6 = 27u;

                    ctx.R6 = ctx.R6 << 4;

                    ctx.R0 = ctx.R6 - 4u;

                    // R3 = [R4+428] and R7 = [R4+432], both loaded before any call can change the
                    // object.
                    ctx.R3 = Loads.Word(ctx.R4 + ctx.R0);

                    ctx.R7 = Loads.Word(ctx.R4 + ctx.R6);

                    // Points R3 116 bytes into the structure at [R4+428], so the next steps copy
                    // the words at offsets 116, 120 and 124 into the buffer at SP+32.
                    ctx.R3 = ctx.R3 + 116u;

                    uint _nextAddr = ctx.R3;
                    {
                        uint _ldSrc = _nextAddr;
                        uint _ldEa5 = _ldSrc;
                        // A two-word sequential read into R0 and R1; R3 then advances by 8 to
                        // reach the third word.
                        ctx.R0 = NTRModern.ARM9.Memory.Read32(_ldEa5 + 0);
                        ctx.R1 = NTRModern.ARM9.Memory.Read32(_ldEa5 + 4);
                        NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(_ldEa5, 2, false);
                    }
                    ctx.R3 = _nextAddr + 8u;

                    // [SP+4] keeps the address SP+32 so later blocks can reload the buffer pointer
                    // after calls overwrite R2.
                    ctx.R2 = ctx.R13 + 32u;

                    NTRModern.ARM9.Memory.Write32(ctx.R13 + 4u, ctx.R2);

                    uint _stoEa7 = ctx.R2;
                    NTRModern.ARM9.Memory.Write32(_stoEa7 + 0, ctx.R0);
                    NTRModern.ARM9.Memory.Write32(_stoEa7 + 4, ctx.R1);
                    NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(_stoEa7, 2, true);

                    ctx.R2 = _stoEa7 + 8u;

                    // The third word (offset 124) is stored at SP+40, completing the 12-byte copy.
                    ctx.R0 = Loads.Word(ctx.R3);

                    // 432 - 12 = 420, the offset of a second pointer field.
                    ctx.R6 = ctx.R6 - 12u;

                    NTRModern.ARM9.Memory.Write32(ctx.R2 + 0, ctx.R0);

                    ctx.R0 = Loads.Word(ctx.R4 + ctx.R6);

                    ctx.R2 = 1u;

                    // Reads the word at offset 4 of the [R4+420] structure, forces its bit 0 to 1
                    // by clearing and then ORing 1, and writes it back; the other bits are
                    // unchanged.
                    ctx.R1 = Loads.Word(ctx.R0 + 4u);

                    ctx.R5 = 1u;

                    ctx.R1 = ctx.R1 & ~ctx.R2;

                    ctx.R2 = 1u;
                    ctx.R1 = ctx.R1 | ctx.R2;

                    NTRModern.ARM9.Memory.Write32(ctx.R0 + 4u, ctx.R1);

                    ctx.R1 = Loads.Word(ctx.R13 + 4u);

                    // Call arguments: R0 = [R4+420] + 244, R1 = the SP+32 buffer and R2 = 1.
                    ctx.R0 = ctx.R0 + 244u;

                    // R5 = 1 << 14 = 16384. The switch below changes R5 only when [R4+444] is at
                    // most 3.
                    ctx.R5 = ctx.R5 << 14;

                    // R7 = [R4+432] + 36, later passed to FUN_02029120 and to the second
                    // FUN_02029164 call.
                    uint _maLhs9 = ctx.R7;
                    uint _maRhs10 = 36u;
                    uint _maRes11 = _maLhs9 + _maRhs10;
                    ctx.N = (int)_maRes11 < 0;
                    ctx.Z = _maRes11 == 0;
                    ctx.C = _maRes11 < _maLhs9;
                    ctx.V = (int)((_maLhs9 ^ _maRes11) & (_maRhs10 ^ _maRes11)) < 0;
                    ctx.R7 = _maRes11;

                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33722724u, false);
                    ctx.R14 = 33798241u;
                    PushActiveCall(33798240u);
                    Funcs.FUN_02029164(ctx);
                    PopActiveCall();
                    if (IsUnwinding && !TryResumeAt(33798240u)) return;
                bb_0203B860:
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33798240u, 6, true);

                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(33798448u);
                    // Follows a pointer chain. The word at fixed address 35242192 gives an object,
                    // its first word gives a table, and the table's word at offset 16 becomes the
                    // call target. The literal-pool read is charged at 33798448.
                    ctx.R0 = 35242192u;

                    ctx.R1 = Loads.Word(ctx.R13 + 4u);

                    ctx.R0 = Loads.Word(ctx.R0);

                    ctx.R2 = Loads.Word(ctx.R0);

                    ctx.R2 = Loads.Word(ctx.R2 + 16u);

                    // The target is resolved at run time through LookupFunc, with R0 = the loaded
                    // object and R1 = SP+32. Unlike the direct calls, no active-call entry is
                    // pushed.
                    uint _ind13 = ctx.R2;
                    ctx.R14 = 33798253u;
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(_ind13, (_ind13 & 1) != 0);
                    ctx.R14 = 33798253u;
                    Recomp.LookupFunc(_ind13)(ctx);
                    if (IsUnwinding && !TryResumeAt(33798252u)) return;
                bb_0203B86C:
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33798240u, 6, true);

                    // FUN_02029120 receives R0 = SP+8 as the buffer to fill, R1 = R7 and R2 =
                    // SP+32.
                    ctx.R6 = ctx.R13 + 8u;

                    ctx.R2 = Loads.Word(ctx.R13 + 4u);

                    ctx.R0 = ctx.R6;
                    uint _maLhs14 = ctx.R7;
                    uint _maRhs15 = 0u;
                    uint _maRes16 = _maLhs14 + _maRhs15;
                    ctx.N = (int)_maRes16 < 0;
                    ctx.Z = _maRes16 == 0;
                    ctx.C = _maRes16 < _maLhs14;
                    ctx.V = (int)((_maLhs14 ^ _maRes16) & (_maRhs15 ^ _maRes16)) < 0;
                    ctx.R1 = _maRes16;

                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33722656u, false);
                    ctx.R14 = 33798265u;
                    PushActiveCall(33798264u);
                    Funcs.FUN_02029120(ctx);
                    PopActiveCall();
                    if (IsUnwinding && !TryResumeAt(33798264u)) return;
                bb_0203B878:
                    NTRModern.ARM9.Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33798240u, 4, true) + CPUTiming.FetchCycles(33798272u, 4, true);
                    // Copies the 12 bytes at SP+8 to SP+20; R6 ends at SP+16 to fetch the third
                    // word.
                    uint _ldSrc18 = ctx.R6;
                    uint _ldEa19 = _ldSrc18;
                    ctx.R0 = NTRModern.ARM9.Memory.Read32(_ldEa19 + 0);
                    ctx.R1 = NTRModern.ARM9.Memory.Read32(_ldEa19 + 4);
                    NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(_ldEa19, 2, false);

                    ctx.R6 = ctx.R6 + 8u;

                    ctx.R2 = ctx.R13 + 20u;

                    uint _stoEa20 = ctx.R2;
                    NTRModern.ARM9.Memory.Write32(_stoEa20 + 0, ctx.R0);
                    NTRModern.ARM9.Memory.Write32(_stoEa20 + 4, ctx.R1);
                    NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(_stoEa20, 2, true);

                    ctx.R2 = ctx.R2 + 8u;
                    ctx.R0 = Loads.Word(ctx.R6);

                    NTRModern.ARM9.Memory.Write32(ctx.R2 + 0, ctx.R0);
                    // Tests the words at SP+20, 24 and 28 in order. Any nonzero word reaches
                    // bb_0203B894, and only an all-zero triple jumps to bb_0203B8A0, skipping
                    // FUN_020383DC. For example, (0, 5, 0) stops at the second test.
                    ctx.R0 = Loads.Word(ctx.R13 + 20u);
                    uint _maLhs21 = ctx.R0;
                    uint _maRhs22 = 0u;
                    uint _maRes23 = _maLhs21 - _maRhs22;
                    ctx.N = (int)_maRes23 < 0;
                    ctx.Z = _maRes23 == 0;
                    ctx.C = _maLhs21 >= _maRhs22;
                    ctx.V = (int)((_maLhs21 ^ _maRhs22) & (_maLhs21 ^ _maRes23)) < 0;
                    if (!ctx.Z)
                    {
                        // A taken branch only charges cycles here; control then drops out of the
                        // if/else chain into bb_0203B894.
                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33798292u, true);
                    }
                    else
                    {
                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33798272u, 3, true);
                        ctx.R0 = Loads.Word(ctx.R13 + 24u);
                        uint _maLhs24 = ctx.R0;
                        uint _maRhs25 = 0u;
                        uint _maRes26 = _maLhs24 - _maRhs25;
                        ctx.N = (int)_maRes26 < 0;
                        ctx.Z = _maRes26 == 0;
                        ctx.C = _maLhs24 >= _maRhs25;
                        ctx.V = (int)((_maLhs24 ^ _maRhs25) & (_maLhs24 ^ _maRes26)) < 0;
                        if (!ctx.Z)
                        {
                            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33798292u, true);
                        }
                        else
                        {
                            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33798272u, 3, true);
                            ctx.R0 = Loads.Word(ctx.R13 + 28u);
                            uint _maLhs27 = ctx.R0;
                            uint _maRhs28 = 0u;
                            uint _maRes29 = _maLhs27 - _maRhs28;
                            ctx.N = (int)_maRes29 < 0;
                            ctx.Z = _maRes29 == 0;
                            ctx.C = _maLhs27 >= _maRhs28;
                            ctx.V = (int)((_maLhs27 ^ _maRhs28) & (_maLhs27 ^ _maRes29)) < 0;
                            if (ctx.Z)
                            {
                                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33798304u, true);
                                goto bb_0203B8A0;
                            }
                        }
                    }
                bb_0203B894:
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33798272u, 3, true);

                    // Passes the copy at SP+20; the result in R0 is stored at [R4+444].
                    ctx.R0 = ctx.R13 + 20u;
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33784796u, true);
                    ctx.R14 = 33798299u;
                    PushActiveCall(33798298u);
                    Funcs.FUN_020383DC(ctx);
                    PopActiveCall();
                    if (IsUnwinding && !TryResumeAt(33798298u)) return;
                bb_0203B89A:
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33798272u, 3, true);

                    // 111 << 2 = 444.
                    ctx.R1 = 111u;
                    ctx.R1 = ctx.R1 << 2;
                    NTRModern.ARM9.Memory.Write32(ctx.R4 + ctx.R1, ctx.R0);
                bb_0203B8A0:
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33798304u, 5, true);

                    // 106 << 2 = 424. The flag-setting shift puts bit 30 of the pre-shift value
                    // into C, the last bit shifted out.
                    ctx.R6 = 106u;

                    uint _maLhs30 = ctx.R6 << 2;
                    ctx.N = (int)_maLhs30 < 0;
                    ctx.Z = _maLhs30 == 0;
                    ctx.C = (ctx.R6 & 1073741824u) != 0u;
                    ctx.R6 = _maLhs30;
                    // FUN_0202F3DC gets R0 = [R4+424].
                    ctx.R0 = Loads.Word(ctx.R4 + ctx.R6);

                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33747932u, true);
                    ctx.R14 = 33798315u;
                    PushActiveCall(33798314u);
                    Funcs.FUN_0202F3DC(ctx);
                    PopActiveCall();
                    if (IsUnwinding && !TryResumeAt(33798314u)) return;
                bb_0203B8AA:
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33798304u, 4, true);

                    // 424 + 20 = 444 rereads the field that FUN_020383DC's result may have just
                    // filled. When that call was skipped, the field keeps its earlier content.
                    ctx.R6 = ctx.R6 + 20u;

                    ctx.R0 = Loads.Word(ctx.R4 + ctx.R6);
                    // Unsigned compare with 3: C set and Z clear means R0 > 3, which bypasses the
                    // table and leaves R5 untouched. R0 = 7 takes the branch; R0 = 3 does not.
                    uint _maLhs31 = ctx.R0;
                    uint _maRhs32 = 3u;
                    uint _maRes33 = _maLhs31 - _maRhs32;
                    ctx.Z = _maRes33 == 0;
                    ctx.C = _maLhs31 >= _maRhs32;

                    if (ctx.C && !ctx.Z)
                    {
                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33798354u, true);
                        goto bb_0203B8D2;
                    }
                    {
                        // Jump-table dispatch for R0 in 0..3 reads the byte at 33798328 + R0 + 6
                        // and adds it to 33798336. The sign extension from 16 bits passes any byte
                        // value 0..255 unchanged.
                        uint _start_0203b948_switch_tmp = 0u;

                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33798304u, 6, true);
                        ctx.R0 = ctx.R0 + 33798328u;
                        ctx.R0 = NTRModern.ARM9.Memory.Read8(ctx.R0 + 6u);
                        ctx.R0 = ctx.R0 << 16;
                        ctx.R0 = (uint)((int)ctx.R0 >> 16);
                        _start_0203b948_switch_tmp = 33798336u + ctx.R0;
                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(_start_0203b948_switch_tmp, true);
                        uint _start_0203b948_switch_end = _start_0203b948_switch_tmp & ~(uint)1u;
                        if (_start_0203b948_switch_end == 33798338u) goto bb_0203B8C2;
                        if (_start_0203b948_switch_end == 33798342u) goto bb_0203B8C6;
                        if (_start_0203b948_switch_end == 33798346u) goto bb_0203B8CA;
                        if (_start_0203b948_switch_end == 33798350u) goto bb_0203B8CE;
                        // A target that, with bit 0 cleared, matches none of the four case labels
                        // throws SwitchError naming this routine.
                        throw LibRecomp.ARM9.Recomp.SwitchError("FUN_0203B81C", 33798332u, _start_0203b948_switch_tmp);
                    }

                bb_0203B8C2:
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33798336u, 2, true);

                    // The four case blocks set R5 to 2, 1, 0 or 3. Values 2, 1 and 3 pass the
                    // shift at bb_0203B8D0 and become 32768, 16384 and 49152, while 0 jumps past
                    // it with R5 = 0.
                    ctx.R5 = 2u;
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33798352u, true);
                    goto bb_0203B8D0;
                bb_0203B8C6:
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33798336u, 2, true);

                    ctx.R5 = 1u;
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33798352u, true);
                    goto bb_0203B8D0;
                bb_0203B8CA:
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33798336u, 2, true);

                    ctx.R5 = 0u;
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33798354u, true);
                    goto bb_0203B8D2;
                bb_0203B8CE:
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33798336u, 1, true);
                    // Falls through into the shift below, so 3 becomes 3 << 14 = 49152.
                    ctx.R5 = 3u;
                bb_0203B8D0:
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33798336u, 1, true);
                    ctx.R5 = ctx.R5 << 14;
                bb_0203B8D2:
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33798336u, 7, true) + CPUTiming.FetchCycles(33798368u, 6, true);
                    // Derives an index i = R5 >> 4 (arithmetic) and reads two signed halfwords at
                    // byte offsets 4i and 4i+2 of the table at 34462712. R5 = 16384 gives i = 1024
                    // and offsets 4096 and 4098; R5 = 0 gives offsets 0 and 2.
                    ctx.R0 = (uint)((int)ctx.R5 >> 4);
                    ctx.R3 = ctx.R0 << 1;
                    ctx.R1 = ctx.R3 << 1;
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(33798452u);
                    ctx.R2 = 34462712u;
                    uint _maLhs34 = ctx.R3;
                    uint _maRhs35 = 1u;
                    uint _maRes36 = _maLhs34 + _maRhs35;
                    ctx.V = (int)((_maLhs34 ^ _maRes36) & (_maRhs35 ^ _maRes36)) < 0;
                    ctx.R3 = _maRes36;

                    // R5 is reused as the offset 432 (27 << 4) for the next two loads of [R4+432].
                    ctx.R5 = 27u;

                    ctx.R5 = ctx.R5 << 4;

                    uint _maLhs37 = ctx.R3 << 1;
                    ctx.N = (int)_maLhs37 < 0;
                    ctx.Z = _maLhs37 == 0;
                    ctx.C = (ctx.R3 & 2147483648u) != 0u;
                    ctx.R3 = _maLhs37;

                    ctx.R1 = Loads.SignedHalfword(ctx.R2 + ctx.R1);

                    ctx.R2 = Loads.SignedHalfword(ctx.R2 + ctx.R3);

                    ctx.R0 = Loads.Word(ctx.R4 + ctx.R5);

                    // This call is charged a flat 2 cycles. Its arguments are R0 = [R4+432] and
                    // the two halfwords in R1 and R2.
                    NTRModern.ARM9.Scheduler.Cycles += 2;

                    ctx.R14 = 33798381u;
                    PushActiveCall(33798380u);
                    Funcs.FUN_01FF87B0(ctx);
                    PopActiveCall();
                    if (IsUnwinding && !TryResumeAt(33798380u)) return;
                bb_0203B8EC:
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33798368u, 8, true);

                    // FUN_01FF877C gets R0 and R1 both = [R4+432], R2 and R3 both = 2 << 10 =
                    // 2048, and a fifth argument of 2048 at [SP+0].
                    ctx.R0 = Loads.Word(ctx.R4 + ctx.R5);

                    ctx.R2 = 2u;
                    ctx.R2 = ctx.R2 << 10;
                    ctx.R1 = ctx.R0;
                    uint _maLhs40 = ctx.R2;
                    uint _maRhs41 = 0u;
                    uint _maRes42 = _maLhs40 + _maRhs41;
                    ctx.N = (int)_maRes42 < 0;
                    ctx.Z = _maRes42 == 0;
                    ctx.C = _maRes42 < _maLhs40;
                    ctx.V = (int)((_maLhs40 ^ _maRes42) & (_maRhs41 ^ _maRes42)) < 0;
                    ctx.R3 = _maRes42;

                    NTRModern.ARM9.Memory.Write32(ctx.R13 + 0, ctx.R2);
                    NTRModern.ARM9.Scheduler.Cycles += 2;

                    ctx.R14 = 33798397u;
                    PushActiveCall(33798396u);
                    Funcs.FUN_01FF877C(ctx);
                    PopActiveCall();
                    if (IsUnwinding && !TryResumeAt(33798396u)) return;
                bb_0203B8FC:
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33798368u, 2, true) + CPUTiming.FetchCycles(33798400u, 2, true);
                    // The second FUN_02029164 call gets R0 = R7 and R1 = the SP+32 buffer; R2 is
                    // not set here.
                    uint _maLhs43 = ctx.R7;
                    uint _maRhs44 = 0u;
                    uint _maRes45 = _maLhs43 + _maRhs44;
                    ctx.N = (int)_maRes45 < 0;
                    ctx.Z = _maRes45 == 0;
                    ctx.C = _maRes45 < _maLhs43;
                    ctx.V = (int)((_maLhs43 ^ _maRes45) & (_maRhs44 ^ _maRes45)) < 0;
                    ctx.R0 = _maRes45;
                    ctx.R1 = ctx.R13 + 32u;

                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33722724u, false);

                    ctx.R14 = 33798405u;
                    PushActiveCall(33798404u);
                    Funcs.FUN_02029164(ctx);
                    PopActiveCall();
                    if (IsUnwinding && !TryResumeAt(33798404u)) return;
                bb_0203B904:
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33798400u, 1, true);

                    // The field-copy path ends by going straight to the epilogue, bypassing the
                    // element loop.
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33798442u, true);
                    goto bb_0203B92A;
                bb_0203B906:
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33798400u, 3, true);
                    // Nonzero-result path: FUN_02026E04 receives the object base. The returned
                    // pointer supplies a stride (its first word) in R7 and a count (its second
                    // word) in R5.
                    uint _maLhs46 = ctx.R4;
                    uint _maRhs47 = 0u;
                    uint _maRes48 = _maLhs46 + _maRhs47;
                    ctx.N = (int)_maRes48 < 0;
                    ctx.Z = _maRes48 == 0;
                    ctx.C = _maRes48 < _maLhs46;
                    ctx.V = (int)((_maLhs46 ^ _maRes48) & (_maRhs47 ^ _maRes48)) < 0;
                    ctx.R0 = _maRes48;

                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33713668u, true);
                    ctx.R14 = 33798413u;
                    PushActiveCall(33798412u);
                    Funcs.FUN_02026E04(ctx);
                    PopActiveCall();
                    if (IsUnwinding && !TryResumeAt(33798412u)) return;
                bb_0203B90C:
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33798400u, 4, true);
                    // R6 walks the elements, starting at the object base R4.
                    ctx.R6 = ctx.R4;

                    ctx.R7 = Loads.Word(ctx.R0);
                    ctx.R5 = Loads.Word(ctx.R0 + 4u);
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33798432u, true);
                    goto bb_0203B920;
                // Loop head. NoteBlock and the event check run on every iteration, so scheduler
                // events are serviced during long loops.
                bb_0203B914:
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33798400u, 4, true);
                    LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x203B914u);
                    if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x203B914u);
                    // Calls the function whose address is the first word of the table that the
                    // current element's first word points to, with R0 = the element.
                    uint _maLhs49 = ctx.R6;
                    uint _maRhs50 = 0u;
                    uint _maRes51 = _maLhs49 + _maRhs50;
                    ctx.N = (int)_maRes51 < 0;
                    ctx.Z = _maRes51 == 0;
                    ctx.C = _maRes51 < _maLhs49;
                    ctx.V = (int)((_maLhs49 ^ _maRes51) & (_maRhs50 ^ _maRes51)) < 0;
                    ctx.R0 = _maRes51;
                    ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R0);

                    ctx.R1 = Loads.Word(ctx.R1);
                    uint _ind52 = ctx.R1;
                    ctx.R14 = 33798429u;
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(_ind52, (_ind52 & 1) != 0);
                    ctx.R14 = 33798429u;
                    Recomp.LookupFunc(_ind52)(ctx);
                    if (IsUnwinding && !TryResumeAt(33798428u)) return;
                bb_0203B91C:
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33798400u, 2, true);

                    // Moves to the next element by R7 bytes and counts down. A stride of 16 and a
                    // count of 3 visit R4, R4+16 and R4+32.
                    ctx.R6 = ctx.R6 + ctx.R7;

                    ctx.R5 = ctx.R5 - 1u;
                bb_0203B920:
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33798432u, 2, true);
                    // The loop is entered at this test, so a count of zero makes no calls; the
                    // exit condition is equality with zero.
                    uint _maLhs53 = ctx.R5;
                    ctx.Z = _maLhs53 == 0;
                    if (!ctx.Z)
                    {
                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33798420u, true);
                        goto bb_0203B914;
                    }
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33798432u, 3, true);
                    // After the loop, FUN_02026CE8 receives the object base in R0.
                    uint _maLhs56 = ctx.R4;
                    uint _maRhs57 = 0u;
                    uint _maRes58 = _maLhs56 + _maRhs57;
                    ctx.N = (int)_maRes58 < 0;
                    ctx.Z = _maRes58 == 0;
                    ctx.C = _maRes58 < _maLhs56;
                    ctx.V = (int)((_maLhs56 ^ _maRes58) & (_maRhs57 ^ _maRes58)) < 0;
                    ctx.R0 = _maRes58;

                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33713384u, true);
                    ctx.R14 = 33798443u;
                    PushActiveCall(33798442u);
                    Funcs.FUN_02026CE8(ctx);
                    PopActiveCall();
                    if (IsUnwinding && !TryResumeAt(33798442u)) return;
                bb_0203B92A:
                    NTRModern.ARM9.Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33798432u, 2, true);
                    // Epilogue: frees the 44-byte frame, reads back R4–R7 and the saved LR, and
                    // restores SP to its value at entry.
                    ctx.R13 = ctx.R13 + 44u;
                    uint _popSrc61 = ctx.R13;
                    uint _popEa62 = _popSrc61;
                    ctx.R4 = NTRModern.ARM9.Memory.Read32(_popEa62 + 0);
                    ctx.R5 = NTRModern.ARM9.Memory.Read32(_popEa62 + 4);
                    ctx.R6 = NTRModern.ARM9.Memory.Read32(_popEa62 + 8);
                    ctx.R7 = NTRModern.ARM9.Memory.Read32(_popEa62 + 12);
                    uint _popPc63 = NTRModern.ARM9.Memory.Read32(_popEa62 + 16);
                    NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(_popEa62, 5, false);
                    ctx.R13 = _popSrc61 + 20u;
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(_popPc63, (_popPc63 & 1) != 0);
                    // In the normal case the popped address equals the caller's return address,
                    // and execution leaves through bb_exit.
                    if ((_popPc63 & ~1u) == _retAddr) goto bb_exit;
                    // A popped address inside this routine is dispatched to its label. Addresses
                    // that never reach that dispatch take the range check and indirect jump below.
                    switch (_popPc63 & ~1u)
                    {
                        case 33798252u: goto bb_0203B86C;
                        case 33798292u: goto bb_0203B894;
                        case 33798304u: goto bb_0203B8A0;
                        case 33798338u: goto bb_0203B8C2;
                        case 33798342u: goto bb_0203B8C6;
                        case 33798346u: goto bb_0203B8CA;
                        case 33798350u: goto bb_0203B8CE;
                        case 33798352u: goto bb_0203B8D0;
                        case 33798354u: goto bb_0203B8D2;
                        case 33798406u: goto bb_0203B906;
                        case 33798420u: goto bb_0203B914;
                        case 33798428u: goto bb_0203B91C;
                        case 33798432u: goto bb_0203B920;
                        case 33798442u: goto bb_0203B92A;
                    }
                    // The unsigned subtraction makes this test true only for 33798174 through
                    // 33798455. An address there that matched no label throws JumpError.
                    if ((_popPc63 & ~1u) - 33798174u < 282u) throw JumpError("FUN_0203B81C", 33798444u, _popPc63);
                    uint _savedLr64 = ctx.R14;
                    // Any other address runs as an indirect jump, followed by a tail return that
                    // uses the LR value saved just before.
                    IndirectJump(ctx, _popPc63);
                    TailJump(ctx, _savedLr64, _retAddr);
                bb_exit:
                    ctx.WriteCPSR(ctx.CPSR & ~(1u << 5) | ((_popPc63 & 1u) << 5), 0xFF);
                }
            }
        }
    }
}
