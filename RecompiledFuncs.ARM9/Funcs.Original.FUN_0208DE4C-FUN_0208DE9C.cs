/*
 * Emulates two guest Thumb routines on a RecompContext. Registers and flags live in ctx, and the
 * stack and data tables are reached through Memory and Loads. The shared Cycles counter is charged
 * per step, and events are serviced once it reaches NextEvent. FUN_0208DE4C reads a signed kind
 * byte from a record chosen by R0, where records are 0xb0 bytes apart, and dispatches kinds 0 to 3
 * through a byte offset table to a tail that sets R0. FUN_0208DE9C fills a 12-byte stack area
 * through FUN_02087884, takes a word from it or falls back to a halfword from a second table with
 * the same stride, and passes that value to FUN_02089DD8. Both can restart at labelled points
 * after a call when a resume is pending, and each pop either returns, jumps to a label here, or
 * leaves through IndirectJump and TailJump.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static NTRModern.ARM9.Scheduler;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Returns in R0 a value picked by the signed kind byte of record R0. Depending on the
        /// kind, that value is R2, R3, -1, the result of a subtraction, or a value chosen from R1
        /// by the result of FUN_02087174.
        /// </summary>
        public static void FUN_0208DE4C(RecompContext ctx)
        {
            // clang-format off
            Recomp.NoteEntry(34135628u);
            // The caller's return address with the Thumb bit cleared. Each pop compares its popped
            // address against this to tell a plain return from a jump elsewhere.
            uint _ret_pc = ctx.R14 & ~1u;
            // With a resume pending, the prologue is skipped and execution continues at the first
            // label whose address TakePendingResume accepts. The checks run in order.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(34135664u)) goto LAB_0208de60_2;
                if (Recomp.TakePendingResume(34135668u)) goto LAB_0208de60_3;
                if (Recomp.TakePendingResume(34135676u)) goto anon_function_0xdeac;
                if (Recomp.TakePendingResume(34135684u)) goto anon_function_0xdeb4;
                if (Recomp.TakePendingResume(34135688u)) goto LAB_0208de90;
                if (Recomp.TakePendingResume(34135692u)) goto LAB_0208de80;
                if (Recomp.TakePendingResume(34135696u)) goto LAB_0208deb8;
            }
            // 0x0208de4c: push {r3, r4, r5, r14}
            Cycles += CPUTiming.FetchCycles(34135616u, 10, true);
            Recomp.NoteBlock(ctx, 34135628u);
            // Events are serviced at block start, before any guest register or memory is touched.
            if (Cycles >= NextEvent) Recomp.HandleEvents(ctx, 34135628u);
            {
                // Four words are stored upward from SP-16, and R13 ends at their base. Example: SP
                // 0x1000 writes 0xFF0, 0xFF4, 0xFF8 and 0xFFC, then R13 = 0xFFC - 12 = 0xFF0.
                uint _addr = ctx.R13;
                uint _base = _addr -= 16;
                Memory.Write32(_addr, ctx.R3);
                Memory.Write32(_addr += 4, ctx.R4);
                Memory.Write32(_addr += 4, ctx.R5);
                Memory.Write32(_addr += 4, ctx.R14);
                Cycles -= CPUTiming.SequentialSaving(_base, 4, true);
                ctx.R13 = _addr - 12;
            }
            // 0x0208de50: mov r5, r0
            // 0x0208de52: mov r4, r1
            ctx.R5 = ctx.R0;
            // R5 keeps the entry index. R4 keeps the entry R1, which the R1-based tail may return.
            ctx.R4 = ctx.R1;
            // 0x0208de54: mov r1, r5
            ctx.R1 = ctx.R5;
            // 0x0208de56: mov r0, #0xb0
            ctx.R0 = 0xb0u;
            // The record offset is 0xb0 times the index. Example: index 2 reads the kind byte at
            // 0x21a5f56 + 0x160.
            Cycles += CPUTiming.ReadWordCycles(34135704u);
            // 0x0208de58: ldr r5, [pc, #0x31c]
            ctx.R5 = 0x21a5f56u;
            // 0x0208de5c: mul r1, r0, r1
            ctx.R1 = (ctx.R0 * ctx.R1);
            // 0x0208de60: ldrsb r1, [r5, r1]
            ctx.R1 = (uint)(sbyte)Memory.Read8(ctx.R5 + ctx.R1);
            // 0x0208de64: cmp r1, #3
            {
                // The kind byte was sign-extended, so a negative kind becomes a large unsigned
                // value and also takes the bhi branch. Example: byte -1 gives 0xFFFFFFFF, which
                // sets C and clears Z, so control goes to the -1 tail.
                uint _rn = ctx.R1;
                uint _op2 = 3u;
                uint _res = _rn - _op2;
                ctx.Z = _res == 0;
                ctx.C = _rn >= _op2;
                ctx.V = ((_rn ^ _op2) & (_rn ^ _res)) >> 31 != 0;
            }
            // 0x0208de68: bhi 0x208debc
            if (ctx.C && !ctx.Z)
            {
                Cycles += CPUTiming.JumpCycles(34135696u, true);
                goto LAB_0208deb8;
            }
            // jump table (using r1) at 34135648 (4 entries)
            Cycles += CPUTiming.FetchCycles(34135648u, 6, true);
            // The kind 0..3 selects the byte at 34135660 + kind. That byte is sign-extended from
            // 16 bits, which leaves it unchanged because a byte never reaches bit 15, and is then
            // added to 34135662. Example: a byte of 2 gives 34135664, which the switch sends to
            // LAB_0208de60_2.
            uint _r1 = ctx.R1;
            uint _r2 = 0;
            ctx.R1 = _r1 + _r2;
            // Adding zero leaves R1 unchanged, so V always ends false here.
            ctx.V = ((_r1 ^ ctx.R1) & (_r2 ^ ctx.R1)) >> 31 != 0;
            ctx.R1 += 34135654u;
            ctx.R1 = Memory.Read8(ctx.R1 + 6u);
            ctx.R1 <<= 16;
            uint _ext = (uint)(((int)ctx.R1) >> 16);
            ctx.C = (ctx.R1 & 0x8000u) != 0;
            ctx.R1 = _ext;
            uint _dest = 34135662u + ctx.R1;
            Cycles += CPUTiming.JumpCycles(_dest, true);
            switch (_dest & ~1u)
            {
                case 34135664u: goto LAB_0208de60_2; // 0x208de60
                case 34135668u: goto LAB_0208de60_3; // 0x208de64
                case 34135688u: goto LAB_0208de90; // 0x208de94
                case 34135692u: goto LAB_0208de80; // 0x208de9c
                // An offset byte that lands on none of the four listed targets raises SwitchError
                // rather than falling through.
                default: throw Recomp.SwitchError("FUN_0208DE4C", 34135658u, _dest);
            }
        // From the jump table, R0 still holds 0xb0. So this compare-and-store leaves R0 = 0xb0 -
        // 0xb1 = 0xFFFFFFFF, and that value is returned.
        LAB_0208de60_2:
            // 0x0208de60: cmp r0, #0xb1
            Cycles += 1 + CPUTiming.FetchCycles(34135648u, 2, true);
            {
                uint _rn = ctx.R0;
                uint _op2 = 0xb1u;
                uint _res = _rn - _op2;
                ctx.N = _res >> 31 != 0;
                ctx.Z = _res == 0;
                ctx.C = _rn >= _op2;
                ctx.V = ((_rn ^ _op2) & (_rn ^ _res)) >> 31 != 0;
                ctx.R0 = _res;
            }
            // 0x0208de64: pop {r3, r4, r5, r15}
            {
                // R3 to R5 and the return word are read back from the four prologue slots, and R13
                // rises 16 bytes to its entry value.
                uint _addr = ctx.R13;
                uint _base = _addr;
                ctx.R3 = Memory.Read32(_addr);
                ctx.R4 = Memory.Read32(_addr += 4);
                ctx.R5 = Memory.Read32(_addr += 4);
                uint _dest_2 = Memory.Read32(_addr += 4);
                Cycles -= CPUTiming.SequentialSaving(_base, 4, false);
                ctx.R13 = _addr + 4;
                Cycles += CPUTiming.JumpCycles(_dest_2, (_dest_2 & 1u) != 0);
                // Only a popped address different from the entry return address is treated as a
                // jump to resolve here.
                if ((_dest_2 & ~1u) != _ret_pc)
                {
                    _dest = _dest_2 & ~1u;
                    switch (_dest)
                    {
                        case 34135664u: goto LAB_0208de60_2; // 0x208de60
                        case 34135668u: goto LAB_0208de60_3; // 0x208de64
                        case 34135684u: goto anon_function_0xdeb4; // 0x208de88
                        case 34135688u: goto LAB_0208de90; // 0x208de94
                        case 34135692u: goto LAB_0208de80; // 0x208de9c
                        case 34135696u: goto LAB_0208deb8; // 0x208dec0
                    }
                    // The unsigned subtraction turns addresses below 34135630 into huge values, so
                    // the test only holds for 34135630 up to 34135707. Example: 34135700 gives 70,
                    // which is below 78; it is not a listed label, so JumpError is thrown.
                    if ((_dest_2 & ~1u) - 34135630u < 78u)
                    {
                        throw Recomp.JumpError("FUN_0208DE4C", 34135666u, _dest_2);
                    }
                    // A target outside the function runs through IndirectJump. TailJump then
                    // receives the R14 read before that call, along with the entry return address.
                    uint _ret_pc_2 = ctx.R14;
                    Recomp.IndirectJump(ctx, _dest_2);
                    Recomp.TailJump(ctx, _ret_pc_2, _ret_pc);
                }
                // This sets CPSR bit 5, the Thumb state bit, from bit 0 of the popped return
                // address and clears it when that bit is 0.
                ctx.WriteCPSR(ctx.CPSR & ~0x20u | (_dest_2 & 1) << 5, 255);
            }
            return;
        LAB_0208de60_3:
            // 0x0208de64: mov r0, #0x64
            Cycles += CPUTiming.FetchCycles(34135648u, 4, true);
            // R5 is set to 100 here. It is used later to build R4 when the call result is below
            // 50.
            ctx.R0 = 0x64u;
            {
                uint _value = 0x64u;
                ctx.N = _value >> 31 != 0;
                ctx.Z = _value == 0;
                ctx.R5 = _value;
            }
            // 0x0208de68: bl FUN_02087174
            Cycles += CPUTiming.JumpCycles(34107764u, true);
            // The return marker has bit 0 set for a Thumb return. PushActiveCall and PopActiveCall
            // bracket the call.
            ctx.R14 = 34135677u;
            Recomp.PushActiveCall(34135676u);
            FUN_02087174(ctx);
            Recomp.PopActiveCall();
            // If the callee is unwinding and this point is not accepted for resume, the function
            // returns without popping its frame.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34135676u)) return;
        anon_function_0xdeac:
            // 0x0208de6c: cmp r0, #0x32
            Cycles += CPUTiming.FetchCycles(34135648u, 2, true);
            {
                // Only N and V are updated, which is all the signed less-than test below reads.
                uint _rn = ctx.R0;
                uint _op2 = 0x32u;
                uint _res = _rn - _op2;
                ctx.N = _res >> 31 != 0;
                ctx.V = ((_rn ^ _op2) & (_rn ^ _res)) >> 31 != 0;
            }
            // 0x0208de70: movlt r4, r5
            if (ctx.N == ctx.V)
            {
                // N equal to V means R0 >= 50 signed, so R4 keeps the entry R1.
                Cycles += CPUTiming.JumpCycles(34135684u, true);
            }
            else
            {
                Cycles += CPUTiming.FetchCycles(34135680u, 2, true);
                // Below 50, R4 becomes R5 - 0x66, that is 100 - 102 = -2 (0xFFFFFFFE).
                ctx.R4 = ctx.R5;
                ctx.R4 -= 0x66u;
            }
        anon_function_0xdeb4:
            // 0x0208de74: add r0, r4, #0
            Cycles += 1 + CPUTiming.FetchCycles(34135680u, 2, true);
            {
                // R0 = R4 + 0 returns R4 and sets N and Z from it. C and V always end false
                // because nothing is added.
                uint _rn = ctx.R4;
                uint _op2 = 0u;
                uint _res = _rn + _op2;
                ctx.N = _res >> 31 != 0;
                ctx.Z = _res == 0;
                ctx.C = _res < _rn;
                ctx.V = ((_rn ^ _res) & (_op2 ^ _res)) >> 31 != 0;
                ctx.R0 = _res;
            }
            // 0x0208de78: pop {r3, r4, r5, r15}
            {
                uint _addr = ctx.R13;
                uint _base = _addr;
                ctx.R3 = Memory.Read32(_addr);
                ctx.R4 = Memory.Read32(_addr += 4);
                ctx.R5 = Memory.Read32(_addr += 4);
                uint _dest_3 = Memory.Read32(_addr += 4);
                Cycles -= CPUTiming.SequentialSaving(_base, 4, false);
                ctx.R13 = _addr + 4;
                Cycles += CPUTiming.JumpCycles(_dest_3, (_dest_3 & 1u) != 0);
                // Same exit resolution as the first pop. Only the address given to JumpError
                // differs.
                if ((_dest_3 & ~1u) != _ret_pc)
                {
                    _dest = _dest_3 & ~1u;
                    switch (_dest)
                    {
                        case 34135664u: goto LAB_0208de60_2; // 0x208de60
                        case 34135668u: goto LAB_0208de60_3; // 0x208de64
                        case 34135684u: goto anon_function_0xdeb4; // 0x208de88
                        case 34135688u: goto LAB_0208de90; // 0x208de94
                        case 34135692u: goto LAB_0208de80; // 0x208de9c
                        case 34135696u: goto LAB_0208deb8; // 0x208dec0
                    }
                    if ((_dest_3 & ~1u) - 34135630u < 78u)
                    {
                        throw Recomp.JumpError("FUN_0208DE4C", 34135686u, _dest_3);
                    }
                    uint _ret_pc_3 = ctx.R14;
                    Recomp.IndirectJump(ctx, _dest_3);
                    Recomp.TailJump(ctx, _ret_pc_3, _ret_pc);
                }
                ctx.WriteCPSR(ctx.CPSR & ~0x20u | (_dest_3 & 1) << 5, 255);
            }
            return;
        // This tail returns R2 as passed in, since nothing in this function writes R2.
        LAB_0208de90:
            // 0x0208de94: add r0, r2, #0
            Cycles += 1 + CPUTiming.FetchCycles(34135680u, 2, true);
            {
                uint _rn = ctx.R2;
                uint _op2 = 0u;
                uint _res = _rn + _op2;
                ctx.N = _res >> 31 != 0;
                ctx.Z = _res == 0;
                ctx.C = _res < _rn;
                ctx.V = ((_rn ^ _res) & (_op2 ^ _res)) >> 31 != 0;
                ctx.R0 = _res;
            }
            // 0x0208de98: pop {r3, r4, r5, r15}
            {
                uint _addr = ctx.R13;
                uint _base = _addr;
                ctx.R3 = Memory.Read32(_addr);
                ctx.R4 = Memory.Read32(_addr += 4);
                ctx.R5 = Memory.Read32(_addr += 4);
                uint _dest_4 = Memory.Read32(_addr += 4);
                Cycles -= CPUTiming.SequentialSaving(_base, 4, false);
                ctx.R13 = _addr + 4;
                Cycles += CPUTiming.JumpCycles(_dest_4, (_dest_4 & 1u) != 0);
                if ((_dest_4 & ~1u) != _ret_pc)
                {
                    _dest = _dest_4 & ~1u;
                    switch (_dest)
                    {
                        case 34135664u: goto LAB_0208de60_2; // 0x208de60
                        case 34135668u: goto LAB_0208de60_3; // 0x208de64
                        case 34135684u: goto anon_function_0xdeb4; // 0x208de88
                        case 34135688u: goto LAB_0208de90; // 0x208de94
                        case 34135692u: goto LAB_0208de80; // 0x208de9c
                        case 34135696u: goto LAB_0208deb8; // 0x208dec0
                    }
                    if ((_dest_4 & ~1u) - 34135630u < 78u)
                    {
                        throw Recomp.JumpError("FUN_0208DE4C", 34135690u, _dest_4);
                    }
                    uint _ret_pc_4 = ctx.R14;
                    Recomp.IndirectJump(ctx, _dest_4);
                    Recomp.TailJump(ctx, _ret_pc_4, _ret_pc);
                }
                ctx.WriteCPSR(ctx.CPSR & ~0x20u | (_dest_4 & 1) << 5, 255);
            }
            return;
        // On the jump-table path, R3 still holds the caller's value, because the prologue only
        // stored it. That value is what gets returned.
        LAB_0208de80:
            // 0x0208de9c: add r0, r3, #0
            Cycles += 1 + CPUTiming.FetchCycles(34135680u, 2, true);
            {
                uint _rn = ctx.R3;
                uint _op2 = 0u;
                uint _res = _rn + _op2;
                ctx.N = _res >> 31 != 0;
                ctx.Z = _res == 0;
                ctx.C = _res < _rn;
                ctx.V = ((_rn ^ _res) & (_op2 ^ _res)) >> 31 != 0;
                ctx.R0 = _res;
            }
            // 0x0208dea0: pop {r3, r4, r5, r15}
            {
                uint _addr = ctx.R13;
                uint _base = _addr;
                ctx.R3 = Memory.Read32(_addr);
                ctx.R4 = Memory.Read32(_addr += 4);
                ctx.R5 = Memory.Read32(_addr += 4);
                uint _dest_5 = Memory.Read32(_addr += 4);
                Cycles -= CPUTiming.SequentialSaving(_base, 4, false);
                ctx.R13 = _addr + 4;
                Cycles += CPUTiming.JumpCycles(_dest_5, (_dest_5 & 1u) != 0);
                if ((_dest_5 & ~1u) != _ret_pc)
                {
                    _dest = _dest_5 & ~1u;
                    switch (_dest)
                    {
                        case 34135664u: goto LAB_0208de60_2; // 0x208de60
                        case 34135668u: goto LAB_0208de60_3; // 0x208de64
                        case 34135684u: goto anon_function_0xdeb4; // 0x208de88
                        case 34135688u: goto LAB_0208de90; // 0x208de94
                        case 34135692u: goto LAB_0208de80; // 0x208de9c
                        case 34135696u: goto LAB_0208deb8; // 0x208dec0
                    }
                    if ((_dest_5 & ~1u) - 34135630u < 78u)
                    {
                        throw Recomp.JumpError("FUN_0208DE4C", 34135694u, _dest_5);
                    }
                    uint _ret_pc_5 = ctx.R14;
                    Recomp.IndirectJump(ctx, _dest_5);
                    Recomp.TailJump(ctx, _ret_pc_5, _ret_pc);
                }
                ctx.WriteCPSR(ctx.CPSR & ~0x20u | (_dest_5 & 1) << 5, 255);
            }
            return;
        // Kinds above 3, or negative ones, end here. R0 = ~0 = 0xFFFFFFFF (-1), with N set and Z
        // clear.
        LAB_0208deb8:
            // 0x0208dea3: mvn r0, #0
            Cycles += 1 + CPUTiming.FetchCycles(34135680u, 3, true);
            {
                uint _op2 = 0u;
                uint _value = ~_op2;
                ctx.N = _value >> 31 != 0;
                ctx.Z = _value == 0;
                ctx.R0 = _value;
            }
            // 0x0208dea7: pop {r3, r4, r5, r15}
            {
                uint _addr = ctx.R13;
                uint _base = _addr;
                ctx.R3 = Memory.Read32(_addr);
                ctx.R4 = Memory.Read32(_addr += 4);
                ctx.R5 = Memory.Read32(_addr += 4);
                uint _dest_6 = Memory.Read32(_addr += 4);
                Cycles -= CPUTiming.SequentialSaving(_base, 4, false);
                ctx.R13 = _addr + 4;
                Cycles += CPUTiming.JumpCycles(_dest_6, (_dest_6 & 1u) != 0);
                // Same exit resolution as the other pops, with this exit's own address reported on
                // error.
                if ((_dest_6 & ~1u) != _ret_pc)
                {
                    _dest = _dest_6 & ~1u;
                    switch (_dest)
                    {
                        case 34135664u: goto LAB_0208de60_2; // 0x208de60
                        case 34135668u: goto LAB_0208de60_3; // 0x208de64
                        case 34135684u: goto anon_function_0xdeb4; // 0x208de88
                        case 34135688u: goto LAB_0208de90; // 0x208de94
                        case 34135692u: goto LAB_0208de80; // 0x208de9c
                        case 34135696u: goto LAB_0208deb8; // 0x208dec0
                    }
                    if ((_dest_6 & ~1u) - 34135630u < 78u)
                    {
                        throw Recomp.JumpError("FUN_0208DE4C", 34135700u, _dest_6);
                    }
                    uint _ret_pc_6 = ctx.R14;
                    Recomp.IndirectJump(ctx, _dest_6);
                    Recomp.TailJump(ctx, _ret_pc_6, _ret_pc);
                }
                ctx.WriteCPSR(ctx.CPSR & ~0x20u | (_dest_6 & 1) << 5, 255);
            }
        }

        /// <summary>
        /// Looks up a value for the index in R0 and passes it with 1 to FUN_02089DD8. The result is
        /// a flag-setting difference of R4 and 2 or 3, chosen by that call's result.
        /// </summary>
        public static void FUN_0208DE9C(RecompContext ctx)
        {
            // clang-format off
            Recomp.NoteEntry(34135708u);
            uint _ret_pc = ctx.R14 & ~1u;
            // Same resume scheme as FUN_0208DE4C, using this function's own label addresses.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(34135722u)) goto anon_function_0xdf2a;
                if (Recomp.TakePendingResume(34135738u)) goto LAB_0208df3c;
                if (Recomp.TakePendingResume(34135746u)) goto LAB_0208df42;
                if (Recomp.TakePendingResume(34135754u)) goto LAB_0208de98;
                if (Recomp.TakePendingResume(34135756u)) goto LAB_0208df5c;
            }
            // 0x0208de9e: push {r3, r4, r14}
            Cycles += CPUTiming.FetchCycles(34135680u, 2, true) + CPUTiming.FetchCycles(34135712u, 5, true);
            Recomp.NoteBlock(ctx, 34135708u);
            if (Cycles >= NextEvent) Recomp.HandleEvents(ctx, 34135708u);
            {
                // Three words go below SP, and R13 ends at their base. Example: SP 0x1000 fills
                // 0xFF4, 0xF8 and 0xFFC, leaving R13 = 0xFF4. A 12-byte local area is then
                // reserved below it.
                uint _addr = ctx.R13;
                uint _base = _addr -= 12;
                Memory.Write32(_addr, ctx.R3);
                Memory.Write32(_addr += 4, ctx.R4);
                Memory.Write32(_addr += 4, ctx.R14);
                Cycles -= CPUTiming.SequentialSaving(_base, 3, true);
                ctx.R13 = _addr - 8;
            }
            // 0x0208dea0: sub sp, sp, #0xc
            ctx.R13 -= 12;
            // 0x0208dea4: mov r4, r0
            ctx.R4 = ctx.R0;
            // 0x0208dea6: mov r0, sp
            ctx.R0 = ctx.R13;
            // 0x0208dea8: add r1, r4, #0
            {
                // R0 points at the 12-byte local area and R1 carries the index as arguments for
                // FUN_02087884. R4 keeps the index for the fallback lookup.
                uint _rn = ctx.R4;
                uint _op2 = 0u;
                uint _res = _rn + _op2;
                ctx.N = _res >> 31 != 0;
                ctx.Z = _res == 0;
                ctx.C = _res < _rn;
                ctx.V = ((_rn ^ _res) & (_op2 ^ _res)) >> 31 != 0;
                ctx.R1 = _res;
            }
            // 0x0208deac: bl 0x2087884
            Cycles += CPUTiming.JumpCycles(34109572u, true);
            // On a rejected resume after unwinding, the function returns before the locals are
            // released and the saved registers popped.
            ctx.R14 = 34135723u;
            Recomp.PushActiveCall(34135722u);
            FUN_02087884(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34135722u)) return;
        anon_function_0xdf2a:
            Cycles += CPUTiming.FetchCycles(34135712u, 3, true);
            // The word at offset 4 of the area just filled decides the source. A non-zero word is
            // used as is; zero falls back to the table.
            ctx.R0 = Loads.Word(ctx.R13 + 4);
            // 0x0208deb4: ldr r0, [sp, #4]
            // 0x0208deb6: cmp r0, #0
            {
                uint _rn = ctx.R0;
                uint _op2 = 0u;
                uint _res = _rn - _op2;
                ctx.Z = _res == 0;
                ctx.C = _rn >= _op2;
                ctx.V = ((_rn ^ _op2) & (_rn ^ _res)) >> 31 != 0;
            }
            if (!ctx.Z)
            {
                Cycles += CPUTiming.JumpCycles(34135738u, true);
                goto LAB_0208df3c;
            }
            Cycles += CPUTiming.FetchCycles(34135712u, 5, true);
            // 0x0208debc: ldr r0, [pc, #0x2d8]
            ctx.R0 = 0xb0u;
            // 0x0208debe: mov r1, r4
            ctx.R1 = ctx.R4;
            // 0x0208dec0: add r1, r1, #0
            {
                // _rn reads R4, which holds the same index just copied into R1, so R1 ends as the
                // index.
                uint _rn = ctx.R4;
                uint _op2 = 0u;
                uint _res = _rn + _op2;
                ctx.C = _res < _rn;
                ctx.V = ((_rn ^ _res) & (_op2 ^ _res)) >> 31 != 0;
                ctx.R1 = _res;
            }
            // 0x0208dec4: mul r1, r0, r1
            ctx.R1 = (ctx.R0 * ctx.R1);
            // Example: index 3 gives offset 0xb0 * 3 = 0x210, so the halfword at 0x21a5eea + 0x210
            // is read and sign-extended.
            Cycles += CPUTiming.ReadWordCycles(34135760u);
            // 0x0208dec8: ldr r0, [pc, #0x2d4]
            ctx.R0 = 0x21a5eeau;
            // 0x0208decc: ldrsh r0, [r0, r1]
            ctx.R0 = Loads.SignedHalfword(ctx.R0 + ctx.R1);
        // Both sources meet here with the value in R0. R1 = 1 is the second argument to
        // FUN_02089DD8.
        LAB_0208df3c:
            Cycles += CPUTiming.FetchCycles(34135712u, 3, true) + CPUTiming.FetchCycles(34135744u, 1, true);
            // 0x0208de84: mov r1, #1
            ctx.R1 = 1u;
            {
                // R4 is also set to 1 and is the operand of both compares after the call.
                uint _value = 1u;
                ctx.N = _value >> 31 != 0;
                ctx.Z = _value == 0;
                ctx.R4 = _value;
            }
            // 0x0208de88: bl 0x2089dd8
            Cycles += CPUTiming.JumpCycles(34119128u, true);
            ctx.R14 = 34135747u;
            Recomp.PushActiveCall(34135746u);
            FUN_02089DD8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34135746u)) return;
        LAB_0208df42:
            // 0x0208de8c: cmp r0, #0
            Cycles += CPUTiming.FetchCycles(34135744u, 2, true);
            {
                // Only Z is updated. A non-zero result goes to the compare with 2; zero goes to
                // the compare with 3.
                uint _value = ctx.R0;
                ctx.Z = _value == 0;
            }
            if (!ctx.Z)
            {
                Cycles += CPUTiming.JumpCycles(34135754u, true);
                goto LAB_0208de98;
            }
            Cycles += CPUTiming.FetchCycles(34135744u, 2, true);
            // 0x0208de92: cmp r4, #3
            {
                // R0 = R4 - 3 with all flags set. If R4 is still 1 after the call, this is
                // 0xFFFFFFFE.
                uint _rn = ctx.R4;
                uint _op2 = 3u;
                uint _res = _rn - _op2;
                ctx.N = _res >> 31 != 0;
                ctx.Z = _res == 0;
                ctx.C = _rn >= _op2;
                ctx.V = ((_rn ^ _op2) & (_rn ^ _res)) >> 31 != 0;
                ctx.R0 = _res;
            }
            Cycles += CPUTiming.JumpCycles(34135756u, true);
            goto LAB_0208df5c;
        LAB_0208de98:
            // 0x0208de94: cmp r4, #2
            Cycles += CPUTiming.FetchCycles(34135744u, 1, true);
            {
                // R0 = R4 - 2. If R4 is still 1, this is 0xFFFFFFFF with N set.
                uint _rn = ctx.R4;
                uint _op2 = 2u;
                uint _res = _rn - _op2;
                ctx.N = _res >> 31 != 0;
                ctx.Z = _res == 0;
                ctx.C = _rn >= _op2;
                ctx.V = ((_rn ^ _op2) & (_rn ^ _res)) >> 31 != 0;
                ctx.R0 = _res;
            }
        LAB_0208df5c:
            // add sp, sp, #0xc
            Cycles += 1 + CPUTiming.FetchCycles(34135744u, 2, true);
            // The local area is released before the pop so that R13 again points at the saved R3.
            ctx.R13 = ctx.R13 + 12;
            // pop {r3, r4, r15}
            uint _dest;
            {
                uint _addr = ctx.R13;
                uint _base = _addr;
                ctx.R3 = Memory.Read32(_addr);
                ctx.R4 = Memory.Read32(_addr += 4);
                _dest = Memory.Read32(_addr += 4);
                Cycles -= CPUTiming.SequentialSaving(_base, 3, false);
                ctx.R13 = _addr + 4;
                Cycles += CPUTiming.JumpCycles(_dest, (_dest & 1u) != 0);
                if ((_dest & ~1u) != _ret_pc)
                {
                    switch (_dest & ~1u)
                    {
                        case 34135738u: goto LAB_0208df3c; // 0x208df2a
                        case 34135754u: goto LAB_0208de98; // 0x208de96
                        case 34135756u: goto LAB_0208df5c; // 0x208de98
                    }
                    // The range covers 34135710 up to 34135763. Addresses in it that the switch
                    // does not list raise JumpError; others leave through IndirectJump and
                    // TailJump.
                    if ((_dest & ~1u) - 34135710u < 54u)
                    {
                        throw Recomp.JumpError("FUN_0208DE9C", 34135758u, _dest);
                    }
                    uint _ret_pc_2 = ctx.R14;
                    Recomp.IndirectJump(ctx, _dest);
                    Recomp.TailJump(ctx, _ret_pc_2, _ret_pc);
                }
            }
            // The Thumb state bit is restored from bit 0 of the return address on the normal return
            // path.
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (_dest & 1) << 5, 255);
        }
    }
}
