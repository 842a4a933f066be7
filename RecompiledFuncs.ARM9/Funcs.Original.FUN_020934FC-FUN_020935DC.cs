/*
 * Emulates three short Thumb routines on a RecompContext register file, reading and writing guest
 * memory through Memory and Loads and charging time to Scheduler.Cycles. FUN_020934FC takes an
 * object pointer in r0 that holds a table base at offset 0xA68 and a count at 0xA6C. It adds one
 * 0x58-byte slot to that table, refuses once the count reaches 30, and calls FUN_0209356C when the
 * table was empty. FUN_0209356C copies a zero-terminated halfword string from slot 0 into a block
 * found through 0x2121CF4+0x28, calls several routines on that block, and may repeat FUN_020254FC.
 * FUN_020935DC only returns a word read from 0x21A74A4+0x6C. Each routine keeps its saved
 * registers on the guest stack at r13. Each checks its return target against the entry r14, and
 * the two larger routines can be re-entered part way through at their resume labels.
 */
namespace RecompiledFuncs.ARM9;

using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

public static partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// Takes the table's owner in r0 and further inputs in r1, r2 and r3. It first calls
        /// FUN_020122AC with r3. It returns 0 in r0 if the count is already 30 or more. Otherwise
        /// it prepares the next slot with FUN_020258D4 and stores r1 into the slot's first word. It
        /// calls FUN_0209356C if the count was zero, then raises the count by one and returns 1.
        /// </summary>
        public static void FUN_020934FC(RecompContext ctx) {
            Recomp.NoteEntry(0x020934FC);
            // The caller's return address with bit 0 (the Thumb bit) cleared. Each pop compares
            // its target against this value to tell a normal return from a jump elsewhere.
            uint r14Return = ctx.R14 & 0xFFFFFFFEu;
            // When an unwind is waiting to resume, entry skips straight to the label just after
            // the matching call instead of starting at the top. Only the first address that
            // TakePendingResume accepts is used.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x0209350C)) goto L0;
                if (Recomp.TakePendingResume(0x02093518)) goto L1;
                if (Recomp.TakePendingResume(0x0209352C)) goto L2;
                if (Recomp.TakePendingResume(0x02093542)) goto L3;
                if (Recomp.TakePendingResume(0x02093556)) goto L4;
            }
            // 0x020934FC
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020934E0, 2, true) + CPUTiming.FetchCycles(0x02093500, 6, true);
            Recomp.NoteBlock(ctx, 0x020934FC);
            // Pending scheduler events are serviced at block entry only, once the cycle counter
            // has reached NextEvent.
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 0x020934FC);
            }
            // 0x020934FC: push {r1-r7, r14}
            {
                // Writes the eight registers below r13, lowest register at the lowest address, and
                // then lowers r13 by 0x20. The slots for r1 and r2 are reused as locals at [r13]
                // and [r13+4], so the final pop reloads r1 and r2 from whatever was last stored
                // there.
                uint _t = ctx.R13;
                uint _addr = _t - 0x20u;
                Memory.Write32(_addr, ctx.R1);
                Memory.Write32(_addr + 0x4u, ctx.R2);
                Memory.Write32(_addr + 0x8u, ctx.R3);
                Memory.Write32(_addr + 0xCu, ctx.R4);
                Memory.Write32(_addr + 0x10u, ctx.R5);
                Memory.Write32(_addr + 0x14u, ctx.R6);
                Memory.Write32(_addr + 0x18u, ctx.R7);
                Memory.Write32(_addr + 0x1Cu, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr, 8, true);
                ctx.R13 = _t - 0x20u;
            }
            // 0x020934FE: mov r5,r0
            ctx.R5 = ctx.R0;
            // 0x02093500: mov r0,r3
            ctx.R0 = ctx.R3;
            // 0x02093502: mov r6,r1
            ctx.R6 = ctx.R1;
            // 0x02093504: adds r7,r2,#0
            {
                // Copies r2 into r7 and sets N and Z from its value. Adding zero never carries or
                // overflows, so C and V always end up false.
                uint op1 = ctx.R2;
                uint op2 = 0x0u;
                uint sum = op1 + op2;
                ctx.N = (int)sum < 0;
                ctx.Z = sum == 0;
                ctx.C = sum < op1;
                ctx.V = (int)(((op1 ^ sum) & (op2 ^ sum) & 0x80000000u)) != 0;
                ctx.R7 = sum;
            }
            // 0x02093506: str r3,[r13, #0x4]
            Memory.Write32(ctx.R13 + 0x4u, ctx.R3);
            // 0x02093508: bl FUN_020122AC
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020122AC, true);
            // The link value has bit 0 set to mark a Thumb return. PushActiveCall records the
            // return address without that bit so an unwind can find this frame.
            ctx.R14 = 0x0209350D;
            Recomp.PushActiveCall(0x0209350C);
            Funcs.FUN_020122AC(ctx);
            Recomp.PopActiveCall();
            // After the call, an unwind in progress makes this frame return at once, unless
            // TryResumeAt accepts 0x0209350C. In that case execution carries on at L0.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0209350C)) return;
            L0:
            // 0x0209350C
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02093500, 4, true);
            // 0x0209350C
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02093564);
            // 0xA6C is the count's offset. L1 derives the table base offset from it as 0xA6C - 4 =
            // 0xA68.
            ctx.R2 = 0xA6Cu;
            ctx.R0 = Loads.Word(ctx.R5 + ctx.R2);
            {
                // Only N, C and V are updated here; Z keeps its old value. The branch that follows
                // reads only N and V.
                uint op1 = ctx.R0;
                uint op2 = 0x1Eu;
                uint diff = (uint)(op1 - op2);
                ctx.N = (int)diff < 0;
                ctx.C = op1 >= op2;
                ctx.V = (int)(((op1 ^ op2) & (op1 ^ diff) & 0x80000000u)) != 0;
            }
            // N != V means the count is signed-less than 30 (0x1E). A count of 29 branches to L1,
            // while 30 falls through and returns 0. A count with bit 31 set reads as negative and
            // also branches.
            if (ctx.N != ctx.V) {
                // 0x02093512: blt 0x02093518
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02093518, true);
                goto L1;
            }
            // 0x02093514
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02093500, 2, true);
            // 0x02093514: mov r0,#0x0
            ctx.R0 = 0x0u;
            // This is the return value for a full table. N ends false and Z ends true.
            ctx.N = (int)ctx.R0 < 0;
            ctx.Z = ctx.R0 == 0;
            // 0x02093516: pop {r1-r7, pc}
            uint _popPC;
            {
                uint _addr = ctx.R13;
                ctx.R1 = Memory.Read32(_addr);
                ctx.R2 = Memory.Read32(_addr + 0x4u);
                ctx.R3 = Memory.Read32(_addr + 0x8u);
                ctx.R4 = Memory.Read32(_addr + 0xCu);
                ctx.R5 = Memory.Read32(_addr + 0x10u);
                ctx.R6 = Memory.Read32(_addr + 0x14u);
                ctx.R7 = Memory.Read32(_addr + 0x18u);
                _popPC = Memory.Read32(_addr + 0x1Cu);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr, 8, false);
                ctx.R13 = _addr + 0x20u;
                Scheduler.Cycles += CPUTiming.JumpCycles(_popPC, (_popPC & 1u) != 0);
                // A popped target other than the caller's return is handled in three ways. If it
                // is one of this routine's resume labels, control goes there with goto. If it lies
                // elsewhere in 0x020934FE..0x0209356B, it has no label and JumpError is thrown. If
                // it lies outside that range, it goes through IndirectJump and TailJump.
                if ((_popPC & ~1u) != r14Return) {
                    {
                        uint _target = _popPC & ~1u;
                        switch (_target) {
                            case 0x02093518:
                                goto L1;
                            case 0x0209352C:
                                goto L2;
                            case 0x02093556:
                                goto L4;
                            default:
                                if ((_popPC & ~1u) >= 0x020934FEu
                                    && (_popPC & ~1u) <= 0x0209356Bu) {
                                    throw Recomp.JumpError(
                                        "FUN_020934FC", 0x02093516u, _popPC);
                                }
                                uint _return = ctx.R14;
                                Recomp.IndirectJump(ctx, _popPC);
                                Recomp.TailJump(ctx, _return, r14Return);
                                break;
                        }
                    }
                }
            }
            // CPSR bit 5 (Thumb) takes bit 0 of the return address; all other bits are kept.
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((_popPC & 0x1u) << 5), 0xFF);
            return;
            // Locates slot number count. r1 receives the table base from r5+0xA68, and r3 receives
            // base + count*0x58. For example, a count of 3 gives a byte offset of 3*88 = 264
            // (0x108).
            L1:
            // 0x02093518
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02093500, 4, true) + CPUTiming.FetchCycles(0x02093520, 5, true);
            // 0x02093518
            ctx.R1 = ctx.R2 - 0x4u;
            // 0x0209351A
            ctx.R3 = 0x58u;
            // 0x0209351C
            ctx.R2 = ctx.R2 - 0x4u;
            // 0x0209351E
            ctx.R1 = Loads.Word(ctx.R5 + ctx.R1);
            // 0x02093520
            {
                uint rd = ctx.R0 * ctx.R3;
                ctx.R3 = rd;
            }
            // 0x02093522
            ctx.R3 = ctx.R1 + ctx.R3;
            // 0x02093524
            ctx.R2 = ctx.R5 + ctx.R2;
            {
                // Unsigned compare of the slot address with the address r5+0xA68. Only C is
                // computed, because only the bcc below reads it.
                uint op1 = ctx.R3;
                uint op2 = ctx.R2;
                uint diff = (uint)(op1 - op2);
                ctx.C = op1 >= op2;
            }
            // With C clear, the slot address lies below r5+0xA68 and the index is kept as it is.
            // Otherwise the index in r0 is reduced by 30 before L2 uses it.
            if (!ctx.C) {
                // 0x02093528: bcc 0x0209352C
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0209352C, true);
                goto L2;
            }
            // 0x0209352A
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02093520, 1, true);
            // 0x0209352A: sub r0,r0,#0x1e
            ctx.R0 = ctx.R0 - 0x1Eu;
            // Recomputes the slot's byte offset into r4, which stays live across the call so L3
            // can store into the same slot.
            L2:
            // 0x0209352C
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02093520, 10, true) + CPUTiming.FetchCycles(0x02093540, 1, true);
            // 0x0209352C: mov r4,r0
            ctx.R4 = ctx.R0;
            // 0x0209352E: mov r2,#0x58
            ctx.R2 = 0x58u;
            // 0x02093530: mul r4,r2,r4
            {
                uint rd = ctx.R2 * ctx.R4;
                ctx.R4 = rd;
            }
            // 0x02093532: add r1,r1,r4
            ctx.R1 = ctx.R1 + ctx.R4;
            // 0x02093534: ldr r2,[r13, #0x4]
            ctx.R2 = Loads.Word(ctx.R13 + 0x4u);
            // 0x02093536: mov r0,#0x0
            ctx.R0 = 0x0u;
            {
                // Only C and V come from this add. N and Z are set by the following movs of 0x2A,
                // which always leaves both false.
                uint op1 = ctx.R1;
                uint op2 = 0x4u;
                uint sum = op1 + op2;
                ctx.C = sum < op1;
                ctx.V = (int)(((op1 ^ sum) & (op2 ^ sum) & 0x80000000u)) != 0;
                ctx.R1 = sum;
            }
            {
                uint imm = 0x2Au;
                ctx.N = (int)imm < 0;
                ctx.Z = imm == 0;
                ctx.R3 = imm;
            }
            // 0x0209353C: str r7,[r13]
            Memory.Write32(ctx.R13, ctx.R7);
            // 0x0209353E: bl FUN_020258D4
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020258D4, true);
            ctx.R14 = 0x02093543;
            Recomp.PushActiveCall(0x02093542);
            Funcs.FUN_020258D4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02093542)) return;
            // Reloads the table base from r5+0xA68 because r1 was handed to the callee, while r4
            // still holds the slot offset. r0 is stepped from 0xA68 to 0xA6C so that the count can
            // be read next.
            L3:
            // 0x02093542
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02093540, 7, true);
            // 0x02093542
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02093568);
            // 0x02093542
            ctx.R0 = 0xA68u;
            ctx.R1 = Loads.Word(ctx.R5 + ctx.R0);
            ctx.R0 = ctx.R0 + 0x4u;
            // 0x02093548: str r6,[r1, r4]
            Memory.Write32(ctx.R1 + ctx.R4, ctx.R6);
            // 0x0209354A: ldr r0,[r5, r0]
            ctx.R0 = Loads.Word(ctx.R5 + ctx.R0);
            {
                uint op1 = ctx.R0;
                ctx.Z = op1 == 0;
            }
            // FUN_0209356C is called only when the count read here is zero, with r5 as its r0. For
            // example, a count of 0 triggers the call and then becomes 1, while a count of 4 skips
            // the call and becomes 5.
            if (!ctx.Z) {
                // 0x0209354E: bne 0x02093556
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02093556, true);
                goto L4;
            }
            // 0x02093550
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02093540, 3, true);
            // 0x02093550: adds r0,r5,#0
            {
                uint op1 = ctx.R5;
                uint op2 = 0x0u;
                uint sum = op1 + op2;
                ctx.N = (int)sum < 0;
                ctx.Z = sum == 0;
                ctx.C = sum < op1;
                ctx.V = (int)(((op1 ^ sum) & (op2 ^ sum) & 0x80000000u)) != 0;
                ctx.R0 = sum;
            }
            // 0x02093552: bl FUN_0209356C
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0209356C, true);
            ctx.R14 = 0x02093557;
            Recomp.PushActiveCall(0x02093556);
            Funcs.FUN_0209356C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02093556)) return;
            // Increments the count at r5+0xA6C by one and returns 1 in r0. The adds sets only C
            // and V; N and Z come from the movs of 1, which leaves both false.
            L4:
            // 0x02093556
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02093540, 5, true) + CPUTiming.FetchCycles(0x02093560, 1, true);
            // 0x02093556
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02093564);
            ctx.R0 = 0xA6Cu;
            ctx.R1 = Loads.Word(ctx.R5 + ctx.R0);
            {
                uint op1 = ctx.R1;
                uint op2 = 0x1u;
                uint sum = op1 + op2;
                ctx.C = sum < op1;
                ctx.V = (int)(((op1 ^ sum) & (op2 ^ sum) & 0x80000000u)) != 0;
                ctx.R1 = sum;
            }
            // 0x0209355C: str r1,[r5, r0]
            Memory.Write32(ctx.R5 + ctx.R0, ctx.R1);
            {
                uint imm = 0x1u;
                ctx.N = (int)imm < 0;
                ctx.Z = imm == 0;
                ctx.R0 = imm;
            }
            // 0x02093560: pop {r1-r7, pc}
            {
                uint _addr = ctx.R13;
                ctx.R1 = Memory.Read32(_addr);
                ctx.R2 = Memory.Read32(_addr + 0x4u);
                ctx.R3 = Memory.Read32(_addr + 0x8u);
                ctx.R4 = Memory.Read32(_addr + 0xCu);
                ctx.R5 = Memory.Read32(_addr + 0x10u);
                ctx.R6 = Memory.Read32(_addr + 0x14u);
                ctx.R7 = Memory.Read32(_addr + 0x18u);
                _popPC = Memory.Read32(_addr + 0x1Cu);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr, 8, false);
                ctx.R13 = _addr + 0x20u;
                Scheduler.Cycles += CPUTiming.JumpCycles(_popPC, (_popPC & 1u) != 0);
                // Same target handling as the first pop, but with this pop's own address passed to
                // JumpError.
                if ((_popPC & ~1u) != r14Return) {
                    {
                        uint _target = _popPC & ~1u;
                        switch (_target) {
                            case 0x02093518:
                                goto L1;
                            case 0x0209352C:
                                goto L2;
                            case 0x02093556:
                                goto L4;
                            default:
                                if ((_popPC & ~1u) >= 0x020934FEu
                                    && (_popPC & ~1u) <= 0x0209356Bu) {
                                    throw Recomp.JumpError(
                                        "FUN_020934FC", 0x02093560u, _popPC);
                                }
                                uint _return = ctx.R14;
                                Recomp.IndirectJump(ctx, _popPC);
                                Recomp.TailJump(ctx, _return, r14Return);
                                break;
                        }
                    }
                }
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((_popPC & 0x1u) << 5), 0xFF);
        }

        /// <summary>
        /// Takes the table owner in r0 and works on the block whose address is read from
        /// 0x2121CF4+0x28 into r5. It copies slot 0's halfword string into r5+0x30 and calls
        /// FUN_0203C138 with fields of that block. It then sets r5+0x28 to point at the copied
        /// text, clears r5+0x24 and calls FUN_02056E50. Unless the byte at r5+0x22 is nonzero, it
        /// calls FUN_020254FC while the halfword at [r5+0x28] is nonzero.
        /// </summary>
        public static void FUN_0209356C(RecompContext ctx) {
            Recomp.NoteEntry(0x0209356C);
            uint r14Return = ctx.R14 & 0xFFFFFFFEu;
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x0209357E)) goto L0;
                if (Recomp.TakePendingResume(0x02093582)) goto L1;
                if (Recomp.TakePendingResume(0x020935A4)) goto L2;
                if (Recomp.TakePendingResume(0x020935B8)) goto L3;
                if (Recomp.TakePendingResume(0x020935C4)) goto L4;
                if (Recomp.TakePendingResume(0x020935CA)) goto L5;
                if (Recomp.TakePendingResume(0x020935D2)) goto L6;
            }
            // 0x0209356C
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02093560, 9, true);
            Recomp.NoteBlock(ctx, 0x0209356C);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 0x0209356C);
            }
            // 0x0209356C: push {r1-r5, r14}
            {
                // Saves six registers in 0x18 bytes. The r1 and r2 slots are rewritten later as
                // the stack arguments for FUN_0203C138.
                uint _t = ctx.R13;
                uint _addr = _t - 0x18u;
                Memory.Write32(_addr, ctx.R1);
                Memory.Write32(_addr + 0x4u, ctx.R2);
                Memory.Write32(_addr + 0x8u, ctx.R3);
                Memory.Write32(_addr + 0xCu, ctx.R4);
                Memory.Write32(_addr + 0x10u, ctx.R5);
                Memory.Write32(_addr + 0x14u, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr, 6, true);
                ctx.R13 = _t - 0x18u;
            }
            // 0x0209356E: ldr r1,[pc, #0x64]
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020935D4);
            // The literal-pool word is loaded as a constant, but its read cycles are still
            // charged.
            ctx.R1 = 0x2121CF4u;
            // 0x02093570: ldr r5,[r1, #0x28]
            ctx.R5 = Loads.Word(ctx.R1 + 0x28u);
            // 0x02093572: ldr r1,[pc, #0x64]
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020935D8);
            ctx.R1 = 0xA68u;
            // 0x02093574: ldr r0,[r0, r1]
            ctx.R0 = Loads.Word(ctx.R0 + ctx.R1);
            // 0x02093576: mov r1,r5
            ctx.R1 = ctx.R5;
            ctx.R2 = ctx.R0 + 0x4u;
            ctx.R1 = ctx.R1 + 0x30u;
            // 0x0209357C: b 0x02093582
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02093582, true);
            // Enters the loop at its test so that the first halfword is copied before either
            // pointer moves.
            goto L1;
            // This is the loop's back edge. Block notes and event checks happen here, so a long
            // copy still services scheduler events.
            L0:
            // 0x0209357E
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02093560, 1, true) + CPUTiming.FetchCycles(0x02093580, 1, true);
            Recomp.NoteBlock(ctx, 0x0209357E);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 0x0209357E);
            }
            // 0x0209357E: add r1,r1,#0x2
            ctx.R1 = ctx.R1 + 0x2u;
            // 0x02093580: add r2,r2,#0x2
            ctx.R2 = ctx.R2 + 0x2u;
            // Each halfword is stored before it is tested, so the zero terminator is copied as
            // well. For example, the source 0x0041, 0x0042, 0x0000 gives three stores, and r1 ends
            // at destination+4, on the copied zero.
            L1:
            // 0x02093582
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02093580, 4, true);
            // 0x02093582: ldrh r0,[r2]
            ctx.R0 = Loads.Halfword(ctx.R2);
            // 0x02093584: strh r0,[r1]
            Memory.Write16(ctx.R1, (ushort)ctx.R0);
            {
                // Only Z, C and V are set, and the branch reads only Z.
                uint op1 = ctx.R0;
                uint op2 = 0x0u;
                uint diff = (uint)(op1 - op2);
                ctx.Z = diff == 0;
                ctx.C = op1 >= op2;
                ctx.V = (int)(((op1 ^ op2) & (op1 ^ diff) & 0x80000000u)) != 0;
            }
            if (!ctx.Z) {
                // 0x02093588: bne 0x0209357E
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0209357E, true);
                goto L0;
            }
            // 0x0209358A
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02093580, 11, true) + CPUTiming.FetchCycles(0x020935A0, 2, true);
            // r4 holds zero for the stores below and for the write to r5+0x24 after the call. The
            // first of these stores writes a zero halfword at r1, the terminator's position.
            ctx.R4 = 0x0u;
            // 0x0209358C: strh r4,[r1]
            Memory.Write16(ctx.R1, (ushort)ctx.R4);
            // 0x0209358E: ldrh r0,[r5, #0x1e]
            ctx.R0 = Loads.Halfword(ctx.R5 + 0x1Eu);
            // 0x02093590: mov r1,#0x18
            ctx.R1 = 0x18u;
            {
                uint imm = 0x1Au;
                ctx.N = (int)imm < 0;
                ctx.Z = imm == 0;
                ctx.R2 = imm;
            }
            // 0x02093594: str r0,[r13]
            Memory.Write32(ctx.R13, ctx.R0);
            // 0x02093596: str r4,[r13, #0x4]
            Memory.Write32(ctx.R13 + 0x4u, ctx.R4);
            // 0x02093598: ldrsh r1,[r5, r1]
            ctx.R1 = Loads.SignedHalfword(ctx.R5 + ctx.R1);
            // 0x0209359A: ldrsh r2,[r5, r2]
            ctx.R2 = Loads.SignedHalfword(ctx.R5 + ctx.R2);
            // 0x0209359C: ldrh r3,[r5, #0x1c]
            ctx.R3 = Loads.Halfword(ctx.R5 + 0x1Cu);
            // 0x0209359E: ldr r0,[r5, #0x14]
            ctx.R0 = Loads.Word(ctx.R5 + 0x14u);
            // 0x020935A0: bl FUN_0203C138
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0203C138, true);
            ctx.R14 = 0x020935A5;
            Recomp.PushActiveCall(0x020935A4);
            Funcs.FUN_0203C138(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020935A4)) return;
            // Points r5+0x28 at r5+0x30, the start of the copied string; the loop at L5 tests the
            // halfword at that pointer. FUN_02056E50 is then called with r0 = r5+0x2C and r1 =
            // r5+0x18.
            L2:
            // 0x020935A4
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020935A0, 10, true);
            // 0x020935A4: mov r0,r5
            ctx.R0 = ctx.R5;
            // 0x020935A6: add r0,#0x30
            ctx.R0 = ctx.R0 + 0x30u;
            // 0x020935A8: str r0,[r5, #0x28]
            Memory.Write32(ctx.R5 + 0x28u, ctx.R0);
            // 0x020935AA: mov r0,r5
            ctx.R0 = ctx.R5;
            // 0x020935AC: mov r1,r5
            ctx.R1 = ctx.R5;
            // 0x020935AE: add r0,#0x2c
            ctx.R0 = ctx.R0 + 0x2Cu;
            // 0x020935B0: adds r1,#0x18
            {
                // This adds sets all four flags from r5+0x18. C is set only if adding 0x18 wraps
                // past 0xFFFFFFFF.
                uint op1 = ctx.R1;
                uint op2 = 0x18u;
                uint sum = op1 + op2;
                ctx.N = (int)sum < 0;
                ctx.Z = sum == 0;
                ctx.C = sum < op1;
                ctx.V = (int)(((op1 ^ sum) & (op2 ^ sum) & 0x80000000u)) != 0;
                ctx.R1 = sum;
            }
            // 0x020935B2: str r4,[r5, #0x24]
            Memory.Write32(ctx.R5 + 0x24u, ctx.R4);
            // 0x020935B4: bl FUN_02056E50
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02056E50, true);
            ctx.R14 = 0x020935B9;
            Recomp.PushActiveCall(0x020935B8);
            Funcs.FUN_02056E50(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020935B8)) return;
            // A nonzero byte at r5+0x22 skips the FUN_020254FC loop completely and returns with
            // that byte in r0.
            L3:
            // 0x020935B8
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020935A0, 4, true) + CPUTiming.FetchCycles(0x020935C0, 1, true);
            // 0x020935B8: mov r0,r5
            ctx.R0 = ctx.R5;
            // 0x020935BA: add r0,#0x22
            ctx.R0 = ctx.R0 + 0x22u;
            // 0x020935BC: ldrb r0,[r0]
            ctx.R0 = Memory.Read8(ctx.R0);
            {
                uint op1 = ctx.R0;
                uint op2 = 0x0u;
                uint diff = (uint)(op1 - op2);
                ctx.N = (int)diff < 0;
                ctx.Z = diff == 0;
                ctx.C = op1 >= op2;
                ctx.V = (int)(((op1 ^ op2) & (op1 ^ diff) & 0x80000000u)) != 0;
            }
            // Only Z decides the branch. The other flags are set as by a compare with zero, so C
            // always ends true and V always ends false.
            if (!ctx.Z) {
                // 0x020935C0: bne 0x020935D2
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020935D2, true);
                goto L6;
            }
            // 0x020935C2: b 0x020935CA
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020935C0, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020935CA, true);
            goto L5;
            // This is the loop body, which calls FUN_020254FC with r5 in r0. As a backward-branch
            // target, it also notes the block and checks for events.
            L4:
            // 0x020935C4
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020935C0, 3, true);
            Recomp.NoteBlock(ctx, 0x020935C4);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 0x020935C4);
            }
            // 0x020935C4: adds r0,r5,#0
            {
                uint op1 = ctx.R5;
                uint op2 = 0x0u;
                uint sum = op1 + op2;
                ctx.N = (int)sum < 0;
                ctx.Z = sum == 0;
                ctx.C = sum < op1;
                ctx.V = (int)(((op1 ^ sum) & (op2 ^ sum) & 0x80000000u)) != 0;
                ctx.R0 = sum;
            }
            // 0x020935C6: bl FUN_020254FC
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020254FC, true);
            ctx.R14 = 0x020935CB;
            Recomp.PushActiveCall(0x020935CA);
            Funcs.FUN_020254FC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020935CA)) return;
            // This is the loop test. Nothing in this routine changes the pointer at r5+0x28 inside
            // the loop, so the loop ends only once that pointer reaches a zero halfword through
            // FUN_020254FC or other code.
            L5:
            // 0x020935CA
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020935C0, 4, true);
            // 0x020935CA: ldr r0,[r5, #0x28]
            ctx.R0 = Loads.Word(ctx.R5 + 0x28u);
            // 0x020935CC: ldrh r0,[r0]
            ctx.R0 = Loads.Halfword(ctx.R0);
            {
                uint op1 = ctx.R0;
                uint op2 = 0x0u;
                uint diff = (uint)(op1 - op2);
                ctx.N = (int)diff < 0;
                ctx.Z = diff == 0;
                ctx.C = op1 >= op2;
                ctx.V = (int)(((op1 ^ op2) & (op1 ^ diff) & 0x80000000u)) != 0;
            }
            if (!ctx.Z) {
                // 0x020935D0: bne 0x020935C4
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020935C4, true);
                goto L4;
            }
            // On return, r0 holds either the nonzero byte from r5+0x22 (from L3) or 0 (from the L5
            // test falling through). The pop gives back in r1 the halfword from r5+0x1E and in r2
            // zero, from the stack-argument slots.
            L6:
            // 0x020935D2
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020935C0, 1, true);
            // 0x020935D2: pop {r1-r5, pc}
            uint _popPC;
            {
                uint _addr = ctx.R13;
                ctx.R1 = Memory.Read32(_addr);
                ctx.R2 = Memory.Read32(_addr + 0x4u);
                ctx.R3 = Memory.Read32(_addr + 0x8u);
                ctx.R4 = Memory.Read32(_addr + 0xCu);
                ctx.R5 = Memory.Read32(_addr + 0x10u);
                _popPC = Memory.Read32(_addr + 0x14u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr, 6, false);
                ctx.R13 = _addr + 0x18u;
                Scheduler.Cycles += CPUTiming.JumpCycles(_popPC, (_popPC & 1u) != 0);
                // This routine has five resume labels, and any of them can be reached from a
                // redirected pop. Any other target in 0x0209356E..0x020935DB throws JumpError.
                if ((_popPC & ~1u) != r14Return) {
                    {
                        uint _target = _popPC & ~1u;
                        switch (_target) {
                            case 0x0209357E:
                                goto L0;
                            case 0x02093582:
                                goto L1;
                            case 0x020935C4:
                                goto L4;
                            case 0x020935CA:
                                goto L5;
                            case 0x020935D2:
                                goto L6;
                            default:
                                if ((_popPC & ~1u) >= 0x0209356Eu
                                    && (_popPC & ~1u) <= 0x020935DBu) {
                                    throw Recomp.JumpError(
                                        "FUN_0209356C", 0x020935D2u, _popPC);
                                }
                                uint _return = ctx.R14;
                                Recomp.IndirectJump(ctx, _popPC);
                                Recomp.TailJump(ctx, _return, r14Return);
                                break;
                        }
                    }
                }
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((_popPC & 0x1u) << 5), 0xFF);
        }

        /// <summary>
        /// Returns in r0 the word at 0x21A74A4+0x6C. It uses no stack and makes no calls, so it has
        /// no resume labels.
        /// </summary>
        public static void FUN_020935DC(RecompContext ctx) {
            Recomp.NoteEntry(0x020935DC);
            uint r14Return = ctx.R14 & 0xFFFFFFFEu;
            // 0x020935DC
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020935C0, 2, true) + CPUTiming.FetchCycles(0x020935E0, 1, true);
            Recomp.NoteBlock(ctx, 0x020935DC);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 0x020935DC);
            }
            // 0x020935DC: ldr r0,[pc, #0x4]
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020935E4);
            ctx.R0 = 0x21A74A4u;
            // 0x020935DE: ldr r0,[r0, #0x6c]
            ctx.R0 = Loads.Word(ctx.R0 + 0x6Cu);
            // 0x020935E0: bx r14
            uint _target = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(_target, (_target & 1u) != 0);
            if ((_target & ~1u) != r14Return) {
                {
                    if ((_target & ~1u) >= 0x020935DEu
                        && (_target & ~1u) <= 0x020935E7u) {
                        throw Recomp.JumpError(
                            "FUN_020935DC", 0x020935E0u, _target);
                    }
                    uint _return = ctx.R14;
                    Recomp.IndirectJump(ctx, _target);
                    Recomp.TailJump(ctx, _return, r14Return);
                }
            }
            // Uses the same Thumb-bit rule as the pops in the other two routines, but takes bit 0
            // from r14 because bx selects the state from its target register.
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((ctx.R14 & 0x1u) << 5), 0xFF);
        }
    }
}
