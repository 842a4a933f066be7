/*
 * Two Thumb routines work on one object held in guest memory. FUN_020C4280 runs two helpers, one
 * on the object and one on its sub-object at offset 0x18. It then stores two constant addresses at
 * offsets 0 and 0x18, zeroes the words at 0x30, 0x34 and 0x38 and the byte at 0x64, forwards all
 * its arguments (three of them from the caller's stack) to FUN_020C42D0, and returns the object
 * pointer. FUN_020C4228 reads those same fields and returns 0 or 1, calling a helper for the 0x30
 * field and a table function through the 0x34 field. Both keep guest registers, flags and stack in
 * ctx, add modeled cycles to Scheduler.Cycles, and record each call site so that an unwind can
 * re-enter partway through the body.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using System.Runtime.Intrinsics.Arm;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            // 0x020C4228: enter FUN_020C4228
            public static void FUN_020C4228(RecompContext ctx)
            {
                Recomp.NoteEntry(0x020C4228u);
                // The caller's LR with the Thumb bit cleared. Every epilogue compares the popped
                // return address with this value to choose between a plain return and a redirect.
                uint ra = ctx.R14 & ~1u;
                // While an unwind is replayed, the pending resume address picks the label to
                // continue at, and the prologue is skipped. The stack frame is assumed to be in
                // place already.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x020C4238u)) goto L_020C4238;
                    if (Recomp.TakePendingResume(0x020C4244u)) goto L_020C4244;
                    if (Recomp.TakePendingResume(0x020C424Cu)) goto L_020C424C;
                    if (Recomp.TakePendingResume(0x020C4250u)) goto L_020C4250;
                    if (Recomp.TakePendingResume(0x020C425Cu)) goto L_020C425C;
                    if (Recomp.TakePendingResume(0x020C426Cu)) goto L_020C426C;
                    if (Recomp.TakePendingResume(0x020C4270u)) goto L_020C4270;
                    if (Recomp.TakePendingResume(0x020C4278u)) goto L_020C4278;
                    if (Recomp.TakePendingResume(0x020C427Cu)) goto L_020C427C;
                }
                // Charges the fetch cost of the entry block first. The check below can then
                // service scheduled events once the cycle count reaches the next event.
                Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x020C4220u, 6, true);
                Recomp.NoteBlock(ctx, 0x020C4228u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020C4228u);
                // push {R4, LR}: R4 goes to SP-8 and LR to SP-4, and SP is lowered only after both
                // stores. Every epilogue pops from these two slots.
                uint saveSP = ctx.R13;
                uint tmpAddr = saveSP - (8);
                Memory.Write32(tmpAddr, ctx.R4);
                Memory.Write32(tmpAddr + 4, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(tmpAddr, 2, true);
                ctx.R13 = saveSP - (8);
                // R4 keeps the object pointer across the helper calls, because R0 is reused for
                // arguments and results.
                ctx.R4 = ctx.R0;
                ctx.R0 = (ctx.R0 + 0x64u);
                // Byte flag at offset 0x64. Zero continues with the field checks; any nonzero
                // value returns 0 at once.
                ctx.R0 = (uint)(Memory.Read8(ctx.R0));
                {
                    // Compares R0 with 0; the branch below reads only Z.
                    uint a = (uint)(ctx.R0);
                    uint b = (uint)(0x00000000u);
                    uint res = (uint)(a - b);
                    ctx.Z = (((uint)(a - b))) == 0;
                    ctx.C = a >= b;
                    ctx.V = (((int)((a ^ b) & (a ^ res)))) < 0;
                }
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020C4238u, true);
                }
                else
                {
                    // Nonzero flag byte: R0 is set to 0 as the result, and the frame is popped.
                    Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x020C4220u, 2, true);
                    ctx.R0 = 0u;
                    ctx.N = (((int)(ctx.R0))) < 0;
                    ctx.Z = ctx.R0 == 0;
                    // pop {R4, PC}: R4 is restored from the first slot, the return address is
                    // taken from the second, and SP rises by 8.
                    uint raddr = ctx.R13;
                    uint addr = raddr;
                    ctx.R4 = Memory.Read32(addr);
                    var target_96171136 = Memory.Read32(addr + 4);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 2, false);
                    ctx.R13 = raddr + (8);
                    Scheduler.Cycles += CPUTiming.JumpCycles(target_96171136, (target_96171136 & 1u) != 0);
                    // If the popped address is not the caller's LR, a label inside this function
                    // is reached by a direct goto. Any other address inside the function raises
                    // JumpError with the address of the popping instruction. Addresses outside the
                    // function run through IndirectJump and then TailJump with the current LR.
                    if (((target_96171136 & ~1u)) != ra)
                    {
                        switch (target_96171136 & ~1u)
                        {
                            case 0x020C4238u: goto L_020C4238;
                            case 0x020C424Cu: goto L_020C424C;
                            case 0x020C4250u: goto L_020C4250;
                            case 0x020C425Cu: goto L_020C425C;
                            case 0x020C426Cu: goto L_020C426C;
                            case 0x020C4270u: goto L_020C4270;
                            case 0x020C4278u: goto L_020C4278;
                            case 0x020C427Cu: goto L_020C427C;
                            default: break;
                        }
                        // The range starts at 0x020C422A, so a jump back to the entry address
                        // 0x020C4228 goes through IndirectJump rather than raising an error.
                        if ((target_96171136 & ~1u) >= 0x020C422Au && (target_96171136 & ~1u) < 0x020C4280u) throw Recomp.JumpError("FUN_020C4228", 0x020C4236u, target_96171136);
                        uint raReturn = ctx.R14;
                        Recomp.IndirectJump(ctx, target_96171136);
                        Recomp.TailJump(ctx, raReturn, ra);
                    }
                    // CPSR bit 5 (Thumb state) is set from bit 0 of the popped return
                    // address before returning.
                    ctx.WriteCPSR((ctx.CPSR & ~(0x020u)) | ((target_96171136 & 1u) << 5), 0xFF);
                    return;
                }
            L_020C4238:
                Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x020C4220u, 3, true);
                // Word at offset 0x30. If it is zero, the 0x30 check is skipped and the 0x34 field
                // is examined at L_020C4250.
                ctx.R0 = Loads.Word((ctx.R4 + 0x30u));
                {
                    uint a = (uint)(ctx.R0);
                    uint b = (uint)(0x00000000u);
                    uint res = (uint)(a - b);
                    ctx.Z = (((uint)(a - b))) == 0;
                }
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020C4250u, true);
                    goto L_020C4250;
                }
                Scheduler.Cycles += (long)(CPUTiming.FetchCycles(0x020C4220u, 1, true) + CPUTiming.FetchCycles(0x020C4240u, 2, true));
                {
                    uint x = (uint)(ctx.R0);
                    // The pointer from offset 0x30, plus 0x18, becomes the argument to
                    // FUN_0203356C. For example, 0x02200000 becomes 0x02200018.
                    uint res = (uint)(x + 0x18u);
                    ctx.N = (((int)(res))) < 0;
                    ctx.Z = (((uint)(res))) == 0;
                    ctx.C = res < x;
                    ctx.V = (((int)((x ^ res) & (0x18u ^ res)))) < 0;
                    ctx.R0 = res;
                }
                Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x0203356Cu, true);
                // LR 0x020C4245 is return address 0x020C4244 with bit 0 set for Thumb.
                // PushActiveCall records the even address so that an unwind can come back to
                // L_020C4244.
                ctx.R14 = 0x020C4245u;
                Recomp.PushActiveCall(0x020C4244u);
                Funcs.FUN_0203356C(ctx);
                Recomp.PopActiveCall();
                // If an unwind is running and this function is not its resume target, it returns
                // at once so the unwind keeps moving outward. Otherwise control falls into the
                // label.
                if ((Recomp.IsUnwinding) && !Recomp.TryResumeAt(0x020C4244u)) return;
            L_020C4244:
                Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x020C4240u, 2, true);
                {
                    uint a = (uint)(ctx.R0);
                    uint b = (uint)(0x00000000u);
                    uint res = (uint)(a - b);
                    ctx.Z = (((uint)(a - b))) == 0;
                    ctx.C = a >= b;
                    ctx.V = (((int)((a ^ b) & (a ^ res)))) < 0;
                }
                // Inverts the helper's result: a nonzero result goes to L_020C424C and returns 0,
                // while a zero result returns 1 here.
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020C424Cu, true);
                }
                else
                {
                    Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x020C4240u, 2, true);
                    ctx.R0 = 1u;
                    ctx.N = (((int)(ctx.R0))) < 0;
                    ctx.Z = ctx.R0 == 0;
                    uint raddr = ctx.R13;
                    uint addr = raddr;
                    ctx.R4 = Memory.Read32(addr);
                    var target_90916183 = Memory.Read32(addr + 4);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 2, false);
                    ctx.R13 = raddr + (8);
                    Scheduler.Cycles += CPUTiming.JumpCycles(target_90916183, (target_90916183 & 1u) != 0);
                    if (((target_90916183 & ~1u)) != ra)
                    {
                        switch (target_90916183 & ~1u)
                        {
                            case 0x020C4238u: goto L_020C4238;
                            case 0x020C424Cu: goto L_020C424C;
                            case 0x020C4250u: goto L_020C4250;
                            case 0x020C425Cu: goto L_020C425C;
                            case 0x020C426Cu: goto L_020C426C;
                            case 0x020C4270u: goto L_020C4270;
                            case 0x020C4278u: goto L_020C4278;
                            case 0x020C427Cu: goto L_020C427C;
                            default: break;
                        }
                        if ((target_90916183 & ~1u) >= 0x020C422Au && (target_90916183 & ~1u) < 0x020C4280u) throw Recomp.JumpError("FUN_020C4228", 0x020C424Au, target_90916183);
                        uint raReturn = ctx.R14;
                        Recomp.IndirectJump(ctx, target_90916183);
                        Recomp.TailJump(ctx, raReturn, ra);
                    }
                    ctx.WriteCPSR((ctx.CPSR & ~(0x020u)) | ((target_90916183 & 1u) << 5), 0xFF);
                    return;
                }
            // Shared return-0 tail, also reached by falling through from the nonzero branch above.
            L_020C424C:
                Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x020C4240u, 2, true);
                ctx.R0 = 0u;
                ctx.N = (((int)(ctx.R0))) < 0;
                ctx.Z = ctx.R0 == 0;
                uint raddr2 = ctx.R13;
                uint addr2 = raddr2;
                ctx.R4 = Memory.Read32(addr2);
                var target_208354332 = Memory.Read32(addr2 + 4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr2, 2, false);
                ctx.R13 = raddr2 + (8);
                Scheduler.Cycles += CPUTiming.JumpCycles(target_208354332, (target_208354332 & 1u) != 0);
                if (((target_208354332 & ~1u)) != ra)
                {
                    switch (target_208354332 & ~1u)
                    {
                        case 0x020C4238u: goto L_020C4238;
                        case 0x020C424Cu: goto L_020C424C;
                        case 0x020C4250u: goto L_020C4250;
                        case 0x020C425Cu: goto L_020C425C;
                        case 0x020C426Cu: goto L_020C426C;
                        case 0x020C4270u: goto L_020C4270;
                        case 0x020C4278u: goto L_020C4278;
                        case 0x020C427Cu: goto L_020C427C;
                        default: break;
                    }
                    if ((target_208354332 & ~1u) >= 0x020C422Au && (target_208354332 & ~1u) < 0x020C4280u) throw Recomp.JumpError("FUN_020C4228", 0x020C424Eu, target_208354332);
                    uint raReturn = ctx.R14;
                    Recomp.IndirectJump(ctx, target_208354332);
                    Recomp.TailJump(ctx, raReturn, ra);
                }
                ctx.WriteCPSR((ctx.CPSR & ~(0x020u)) | ((target_208354332 & 1u) << 5), 0xFF);
                return;
            L_020C4250:
                Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x020C4240u, 3, true);
                // Word at offset 0x34. If it is zero, L_020C427C returns 1 without a call.
                ctx.R0 = Loads.Word((ctx.R4 + 0x34u));
                {
                    uint a = (uint)(ctx.R0);
                    uint b = (uint)(0x00000000u);
                    uint res = (uint)(a - b);
                    ctx.N = (((int)(res))) < 0;
                    ctx.Z = (((uint)(a - b))) == 0;
                    ctx.C = a >= b;
                    ctx.V = (((int)((a ^ b) & (a ^ res)))) < 0;
                }
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020C427Cu, true);
                    goto L_020C427C;
                }
                Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x020C4240u, 3, true);
                // The first word of the 0x34 object is a table address, and the word 8 bytes into
                // that table is the function called. LookupFunc maps that guest address to a
                // recompiled function, and bit 0 of the address selects Thumb timing.
                ctx.R1 = Loads.Word(ctx.R0);
                ctx.R1 = Loads.Word((ctx.R1 + 0x08u));
                var target_191920500 = ctx.R1;
                ctx.R14 = 0x020C425Du;
                Scheduler.Cycles += (long)CPUTiming.JumpCycles(target_191920500, (target_191920500 & 1u) != 0);
                ctx.R14 = 0x020C425Du;
                Recomp.LookupFunc(target_191920500)(ctx);
                // Same unwind rule as after the direct call; resumes at L_020C425C.
                if ((Recomp.IsUnwinding) && !Recomp.TryResumeAt(0x020C425Cu)) return;
            L_020C425C:
                Scheduler.Cycles += (long)(CPUTiming.FetchCycles(0x020C4240u, 2, true) + CPUTiming.FetchCycles(0x020C4260u, 4, true));
                // The 0x34 pointer is reloaded because the callee may have changed R1. The
                // callee's R0 result is overwritten here and not used.
                ctx.R1 = Loads.Word((ctx.R4 + 0x34u));
                ctx.R0 = ctx.R1;
                ctx.R0 = (ctx.R0 + 0x9Cu);
                // Word at +0x9C of the 0x34 object. If it is nonzero, R0 becomes 0 and L_020C4270
                // returns 1. If it is zero, the word at +0xA0 decides.
                ctx.R0 = Loads.Word(ctx.R0);
                {
                    uint a = (uint)(ctx.R0);
                    uint b = (uint)(0x00000000u);
                    uint res = (uint)(a - b);
                    ctx.Z = (((uint)(a - b))) == 0;
                }
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020C426Cu, true);
                }
                else
                {
                    Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x020C4260u, 2, true);
                    ctx.R0 = 0u;
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020C4270u, true);
                    goto L_020C4270;
                }
            // R1 still holds the 0x34 pointer from L_020C425C, so R0 becomes the word at +0xA0.
            L_020C426C:
                Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x020C4260u, 2, true);
                ctx.R1 = (ctx.R1 + 0xA0u);
                ctx.R0 = Loads.Word(ctx.R1);
            L_020C4270:
                Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x020C4260u, 2, true);
                {
                    uint a = (uint)(ctx.R0);
                    uint b = (uint)(0x00000000u);
                    uint res = (uint)(a - b);
                    ctx.Z = (((uint)(a - b))) == 0;
                    ctx.C = a >= b;
                    ctx.V = (((int)((a ^ b) & (a ^ res)))) < 0;
                }
                // A nonzero R0 returns 0 and a zero R0 returns 1. For example, 0x9C=5 gives R0=0
                // and the result 1, while 0x9C=0 with 0xA0=7 gives the result 0.
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020C4278u, true);
                }
                else
                {
                    Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x020C4260u, 2, true);
                    ctx.R0 = 1u;
                    ctx.N = (((int)(ctx.R0))) < 0;
                    ctx.Z = ctx.R0 == 0;
                    uint raddr = ctx.R13;
                    uint addr = raddr;
                    ctx.R4 = Memory.Read32(addr);
                    var target_91692088 = Memory.Read32(addr + 4);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 2, false);
                    ctx.R13 = raddr + (8);
                    Scheduler.Cycles += CPUTiming.JumpCycles(target_91692088, (target_91692088 & 1u) != 0);
                    if (((target_91692088 & ~1u)) != ra)
                    {
                        switch (target_91692088 & ~1u)
                        {
                            case 0x020C4238u: goto L_020C4238;
                            case 0x020C424Cu: goto L_020C424C;
                            case 0x020C4250u: goto L_020C4250;
                            case 0x020C425Cu: goto L_020C425C;
                            case 0x020C426Cu: goto L_020C426C;
                            case 0x020C4270u: goto L_020C4270;
                            case 0x020C4278u: goto L_020C4278;
                            case 0x020C427Cu: goto L_020C427C;
                            default: break;
                        }
                        if ((target_91692088 & ~1u) >= 0x020C422Au && (target_91692088 & ~1u) < 0x020C4280u) throw Recomp.JumpError("FUN_020C4228", 0x020C4276u, target_91692088);
                        uint raReturn = ctx.R14;
                        Recomp.IndirectJump(ctx, target_91692088);
                        Recomp.TailJump(ctx, raReturn, ra);
                    }
                    ctx.WriteCPSR((ctx.CPSR & ~(0x020u)) | ((target_91692088 & 1u) << 5), 0xFF);
                    return;
                }
            // Return-0 tail for a nonzero +0xA0 word; it pops the frame like the other tails.
            L_020C4278:
                Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x020C4260u, 2, true);
                ctx.R0 = 0u;
                ctx.N = (((int)(ctx.R0))) < 0;
                ctx.Z = ctx.R0 == 0;
                uint raddr3 = ctx.R13;
                uint addr3 = raddr3;
                ctx.R4 = Memory.Read32(addr3);
                var target_89864772 = Memory.Read32(addr3 + 4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr3, 2, false);
                ctx.R13 = raddr3 + (8);
                Scheduler.Cycles += CPUTiming.JumpCycles(target_89864772, (target_89864772 & 1u) != 0);
                if (((target_89864772 & ~1u)) != ra)
                {
                    switch (target_89864772 & ~1u)
                    {
                        case 0x020C4238u: goto L_020C4238;
                        case 0x020C424Cu: goto L_020C424C;
                        case 0x020C4250u: goto L_020C4250;
                        case 0x020C425Cu: goto L_020C425C;
                        case 0x020C426Cu: goto L_020C426C;
                        case 0x020C4270u: goto L_020C4270;
                        case 0x020C4278u: goto L_020C4278;
                        case 0x020C427Cu: goto L_020C427C;
                        default: break;
                    }
                    if ((target_89864772 & ~1u) >= 0x020C422Au && (target_89864772 & ~1u) < 0x020C4280u) throw Recomp.JumpError("FUN_020C4228", 0x020C427Au, target_89864772);
                    uint raReturn = ctx.R14;
                    Recomp.IndirectJump(ctx, target_89864772);
                    Recomp.TailJump(ctx, raReturn, ra);
                }
                ctx.WriteCPSR((ctx.CPSR & ~(0x020u)) | ((target_89864772 & 1u) << 5), 0xFF);
                return;
            // The target is declared outside the loop so the CPSR write after the loop can read
            // it.
            L_020C427C:
                uint target_89968728;
                // The loop body runs once. It breaks when the popped address equals ra, leaves by
                // goto for internal labels, or breaks after TailJump. In every case that does not
                // leave by goto, the Thumb bit is then set from the popped address.
                while (true)
                {
                    Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x020C4260u, 2, true);
                    // Return-1 tail, reached when offset 0x34 is zero or from the dispatch
                    // switches.
                    ctx.R0 = 1u;
                    ctx.N = (((int)(ctx.R0))) < 0;
                    ctx.Z = ctx.R0 == 0;
                    uint raddr = ctx.R13;
                    uint addr = raddr;
                    ctx.R4 = Memory.Read32(addr);
                    target_89968728 = Memory.Read32(addr + 4);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 2, false);
                    ctx.R13 = raddr + (8);
                    Scheduler.Cycles += CPUTiming.JumpCycles(target_89968728, (target_89968728 & 1u) != 0);
                    if (((target_89968728 & ~1u)) == ra) break;
                    switch (target_89968728 & ~1u)
                    {
                        case 0x020C4238u: goto L_020C4238;
                        case 0x020C424Cu: goto L_020C424C;
                        case 0x020C4250u: goto L_020C4250;
                        case 0x020C425Cu: goto L_020C425C;
                        case 0x020C426Cu: goto L_020C426C;
                        case 0x020C4270u: goto L_020C4270;
                        case 0x020C4278u: goto L_020C4278;
                        case 0x020C427Cu: goto L_020C427C;
                        default: break;
                    }
                    if ((target_89968728 & ~1u) >= 0x020C422Au && (target_89968728 & ~1u) < 0x020C4280u) throw Recomp.JumpError("FUN_020C4228", 0x020C427Eu, target_89968728);
                    uint raReturn = ctx.R14;
                    Recomp.IndirectJump(ctx, target_89968728);
                    Recomp.TailJump(ctx, raReturn, ra);
                    break;
                }
                // CPSR bit 5 takes bit 0 of the popped address, as in the other tails.
                ctx.WriteCPSR((ctx.CPSR & ~(0x020u)) | ((target_89968728 & 1u) << 5), 0xFF);
            }

            // 0x020C4280: enter FUN_020C4280
            public static void FUN_020C4280(RecompContext ctx)
            {
                Recomp.NoteEntry(0x020C4280u);
                // The caller's LR with bit 0 cleared, compared in the epilogue with the popped
                // return address.
                uint ra = ctx.R14 & ~1u;
                // The only resume points are the return addresses of the three calls below.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x020C428Eu)) goto L_020C428E;
                    if (Recomp.TakePendingResume(0x020C4296u)) goto L_020C4296;
                    if (Recomp.TakePendingResume(0x020C42C4u)) goto L_020C42C4;
                }
                // Charges the entry block fetch and services any due events before the prologue.
                Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x020C4280u, 7, true);
                Recomp.NoteBlock(ctx, 0x020C4280u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020C4280u);
                // push {R1-R7, LR}: 32 bytes, with R1 at the new SP and LR at SP+28. The R1–R3
                // slots are later reused as the outgoing stack arguments.
                uint saveSP = ctx.R13;
                uint tmpAddr = saveSP - (32);
                Memory.Write32(tmpAddr, ctx.R1);
                Memory.Write32(tmpAddr + 4, ctx.R2);
                Memory.Write32(tmpAddr + 8, ctx.R3);
                Memory.Write32(tmpAddr + 12, ctx.R4);
                Memory.Write32(tmpAddr + 16, ctx.R5);
                Memory.Write32(tmpAddr + 20, ctx.R6);
                Memory.Write32(tmpAddr + 24, ctx.R7);
                Memory.Write32(tmpAddr + 28, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(tmpAddr, 8, true);
                ctx.R13 = saveSP - (32);
                // The incoming R0–R3 are moved to R5, R4, R6 and R7 so they survive the helper
                // calls.
                ctx.R5 = ctx.R0;
                ctx.R4 = ctx.R1;
                ctx.R6 = ctx.R2;
                {
                    // Copies R3 to R7 and sets N and Z from it. Adding 0 always clears C and V;
                    // for example, 0x80000000 gives N=1, Z=0, C=0, V=0.
                    uint x = (uint)(ctx.R3);
                    uint res = (uint)(x + 0x00000000u);
                    ctx.N = (((int)(res))) < 0;
                    ctx.Z = (((uint)(res))) == 0;
                    ctx.C = res < x;
                    ctx.V = (((int)((x ^ res) & (0x00000000u ^ res)))) < 0;
                    ctx.R7 = res;
                }
                // FUN_02025094 receives the incoming R0, the object, unchanged, because only R4–R7
                // were written before the call.
                Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x02025094u, true);
                ctx.R14 = 0x020C428Fu;
                Recomp.PushActiveCall(0x020C428Eu);
                Funcs.FUN_02025094(ctx);
                Recomp.PopActiveCall();
                if ((Recomp.IsUnwinding) && !Recomp.TryResumeAt(0x020C428Eu)) return;
            L_020C428E:
                Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x020C4280u, 4, true);
                ctx.R0 = ctx.R5;
                {
                    uint x = (uint)(ctx.R0);
                    // R0 = object + 0x18, the sub-object passed to FUN_0202B040.
                    uint res = (uint)(x + 0x18u);
                    ctx.N = (((int)(res))) < 0;
                    ctx.Z = (((uint)(res))) == 0;
                    ctx.C = res < x;
                    ctx.V = (((int)((x ^ res) & (0x18u ^ res)))) < 0;
                    ctx.R0 = res;
                }
                Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x0202B040u, true);
                ctx.R14 = 0x020C4297u;
                Recomp.PushActiveCall(0x020C4296u);
                Funcs.FUN_0202B040(ctx);
                Recomp.PopActiveCall();
                if ((Recomp.IsUnwinding) && !Recomp.TryResumeAt(0x020C4296u)) return;
            L_020C4296:
                Scheduler.Cycles += (long)(CPUTiming.FetchCycles(0x020C4280u, 5, true) + CPUTiming.FetchCycles(0x020C42A0u, 16, true) + CPUTiming.FetchCycles(0x020C42C0u, 2, true));
                ctx.R1 = 0u;
                // Models the literal-pool word read at 0x020C42C8 that supplies the constant
                // stored at offset 0.
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020C42C8u);
                ctx.R0 = 0x0210CF4Cu;
                // R1 is 0 and serves every zeroing store. Offsets 0x30, 0x34 and byte 0x64 are the
                // fields FUN_020C4228 reads, so after this it returns 1 for this object. The trace
                // is: flag 0, then 0x30 is 0, then 0x34 is 0.
                Memory.Write32((ctx.R5 + 0x30u), ctx.R1);
                Memory.Write32(ctx.R5, ctx.R0);
                // Literal-pool read for the constant at 0x020C42CC, which is stored at offset
                // 0x18.
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020C42CCu);
                ctx.R0 = 0x0210CF7Cu;
                Memory.Write32((ctx.R5 + 0x34u), ctx.R1);
                Memory.Write32((ctx.R5 + 0x18u), ctx.R0);
                ctx.R0 = ctx.R5;
                ctx.R0 = (ctx.R0 + 0x64u);
                Memory.Write8(ctx.R0, (byte)ctx.R1);
                Memory.Write32((ctx.R5 + 0x38u), ctx.R1);
                // SP+0x20..0x28 lie just above the 32-byte frame, in the caller's stack arguments.
                // They are copied to SP+0..8 so FUN_020C42D0 finds them at its stack top. Because
                // those slots held the saved R1–R3, the final pop loads the copied values into
                // R1–R3.
                ctx.R0 = Loads.Word((ctx.R13 + 0x20u));
                // R1–R3 are reloaded from R4, R6 and R7, interleaved with the stack copies, so
                // FUN_020C42D0 receives the same first four arguments.
                ctx.R1 = ctx.R4;
                Memory.Write32(ctx.R13, ctx.R0);
                ctx.R0 = Loads.Word((ctx.R13 + 0x24u));
                ctx.R2 = ctx.R6;
                Memory.Write32((ctx.R13 + 0x04u), ctx.R0);
                ctx.R0 = Loads.Word((ctx.R13 + 0x28u));
                ctx.R3 = ctx.R7;
                Memory.Write32((ctx.R13 + 0x08u), ctx.R0);
                {
                    // The object pointer goes back into R0 as the first argument.
                    uint x = (uint)(ctx.R5);
                    uint res = (uint)(x + 0x00000000u);
                    ctx.N = (((int)(res))) < 0;
                    ctx.Z = (((uint)(res))) == 0;
                    ctx.C = res < x;
                    ctx.V = (((int)((x ^ res) & (0x00000000u ^ res)))) < 0;
                    ctx.R0 = res;
                }
                Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x020C42D0u, true);
                ctx.R14 = 0x020C42C5u;
                Recomp.PushActiveCall(0x020C42C4u);
                Funcs.FUN_020C42D0(ctx);
                Recomp.PopActiveCall();
                // Resume check for the last call; a skipped resume leaves the frame to the unwind.
                if ((Recomp.IsUnwinding) && !Recomp.TryResumeAt(0x020C42C4u)) return;
            L_020C42C4:
                Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x020C42C0u, 2, true);
                {
                    // R0 is set to the object pointer again, so the function returns it whatever
                    // FUN_020C42D0 returned.
                    uint x = (uint)(ctx.R5);
                    uint res = (uint)(x + 0x00000000u);
                    ctx.N = (((int)(res))) < 0;
                    ctx.Z = (((uint)(res))) == 0;
                    ctx.C = res < x;
                    ctx.V = (((int)((x ^ res) & (0x00000000u ^ res)))) < 0;
                    ctx.R0 = res;
                }
                // pop {R1-R7, PC}: the eight slots are read in push order, and the return address
                // comes from SP+28.
                uint raddr = ctx.R13;
                uint addr = raddr;
                ctx.R1 = Memory.Read32(addr);
                ctx.R2 = Memory.Read32(addr + 4);
                ctx.R3 = Memory.Read32(addr + 8);
                ctx.R4 = Memory.Read32(addr + 12);
                ctx.R5 = Memory.Read32(addr + 16);
                ctx.R6 = Memory.Read32(addr + 20);
                ctx.R7 = Memory.Read32(addr + 24);
                var target_65605828 = Memory.Read32(addr + 28);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 8, false);
                ctx.R13 = raddr + (32);
                Scheduler.Cycles += CPUTiming.JumpCycles(target_65605828, (target_65605828 & 1u) != 0);
                // This function has no internal labels to dispatch to. Any popped address inside
                // 0x020C4282..0x020C42D0 raises JumpError, and other mismatches go through
                // IndirectJump and TailJump.
                if (((target_65605828 & ~1u)) != ra)
                {
                    if ((target_65605828 & ~1u) >= 0x020C4282u && (target_65605828 & ~1u) < 0x020C42D0u) throw Recomp.JumpError("FUN_020C4280", 0x020C42C6u, target_65605828);
                    uint raReturn = ctx.R14;
                    Recomp.IndirectJump(ctx, target_65605828);
                    Recomp.TailJump(ctx, raReturn, ra);
                }
                // CPSR bit 5 takes bit 0 of the popped address, so the caller resumes in the
                // instruction set encoded there.
                ctx.WriteCPSR((ctx.CPSR & ~(0x020u)) | ((target_65605828 & 1u) << 5), 0xFF);
            }
        }
    }
}
