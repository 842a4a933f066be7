/*
 * Runs a Thumb routine that takes one object in R0 and another in R1, whose first word points to a
 * table of function addresses. It saves R3–R7 and the return address and builds an 8-byte local at
 * SP+8 holding 0x1000001 then 0. It then calls the address at offset 20 of R1's table, with R0 and
 * R1 swapped and R3 pointing at that local. It returns 1 only when that call and FUN_020AFBF4 both
 * return nonzero, and 0 otherwise. On both paths it first calls FUN_020AFFE0 with the R0 object
 * and the incoming R3, then FUN_020A414C with the local. Each basic block is one switch case
 * inside a loop, and each call site doubles as a resume point.
 */
using global::System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9
{
    public static unsafe partial class Funcs
    {
        public static partial class Original
        {
            public static void FUN_020AFCAC(RecompContext ctx)
            {
                Recomp.NoteEntry(0x020afcacU);
                // Return address with the Thumb bit cleared; the epilogue compares the popped
                // address against it to tell a plain return from any other jump.
                uint lr_mode = ctx.R14 & ~1u;
                uint block = 0x020afcacU;
                // Popped return address, read after the loop for the CPSR update; only the
                // epilogue block sets it, and that block is also the only one that ends the loop.
                uint r14_11 = 0;
                // When a suspended call is being resumed, start at the block after the call whose
                // resume point is pending instead of at the entry block.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x020afcc8U)) block = 0x020afcc8U;
                    else if (Recomp.TakePendingResume(0x020afce0U)) block = 0x020afce0U;
                    else if (Recomp.TakePendingResume(0x020afcecU)) block = 0x020afcecU;
                    else if (Recomp.TakePendingResume(0x020afcf2U)) block = 0x020afcf2U;
                    else if (Recomp.TakePendingResume(0x020afcf6U)) block = 0x020afcf6U;
                    else if (Recomp.TakePendingResume(0x020afcfeU)) block = 0x020afcfeU;
                    else if (Recomp.TakePendingResume(0x020afd04U)) block = 0x020afd04U;
                    else if (Recomp.TakePendingResume(0x020afd06U)) block = 0x020afd06U;
                }
                // A block value of 0 ends the function; every case either selects the next block,
                // returns early while unwinding, or throws.
                while (block != 0)
                {
                    switch (block)
                    {
                        case 0x020afcacU:
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x020afca0U, 10, true) + CPUTiming.FetchCycles(0x020afcc0U, 4, true);
                            Recomp.NoteBlock(ctx, 0x020afcacU);
                            // Pending scheduler events are serviced once the accumulated cycle
                            // count reaches the next event time.
                            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020afcacU);
                            // Pushes R3–R7 and LR into 24 bytes below the incoming SP, R3 lowest,
                            // then reserves 16 more bytes, so SP ends 40 below entry.
                            uint sp_9c0 = ctx.R13;
                            uint sp_9a4 = sp_9c0 - 24;
                            Memory.Write32(sp_9a4, ctx.R3);
                            Memory.Write32(sp_9a4 + 4, ctx.R4);
                            Memory.Write32(sp_9a4 + 8, ctx.R5);
                            Memory.Write32(sp_9a4 + 12, ctx.R6);
                            Memory.Write32(sp_9a4 + 16, ctx.R7);
                            Memory.Write32(sp_9a4 + 20, ctx.R14);
                            Scheduler.Cycles -= CPUTiming.SequentialSaving(sp_9a4, 6, true);
                            ctx.R13 = sp_9c0 - 24;
                            ctx.R13 -= 16;
                            ctx.R5 = ctx.R0;
                            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020afd0cU);
                            // The local at SP+8 is 8 bytes: this word at SP+8 and R7 (zero) at
                            // SP+12.
                            ctx.R0 = 16777217; // 0x1000001
                            ctx.R7 = 0;
                            Memory.Write32(ctx.R13 + 8, ctx.R0);
                            ctx.R0 = ctx.R1;
                            Memory.Write32(ctx.R13 + 12, ctx.R7);
                            // Two loads: first the table pointer from the R1 object, then the
                            // function address stored 20 bytes into that table.
                            ctx.R6 = Loads.Word(ctx.R0);
                            ctx.R4 = ctx.R3;
                            ctx.R6 = Loads.Word(ctx.R6 + 20);
                            { uint l = ctx.R5, r = (uint)0, res = l + r; ctx.N = (int)res < 0; ctx.Z = res == 0; ctx.C = res < l; ctx.V = (int)(((l ^ res) & (r ^ res)) ) < 0; ctx.R1 = res; }
                            ctx.R3 = ctx.R13 + 8;
                            uint p4 = ctx.R6;
                            ctx.R14 = 0x020afcc9U;
                            Scheduler.Cycles += CPUTiming.JumpCycles(p4, (p4 & 1u) != 0);
                            ctx.R14 = 0x020afcc9U;
                            // The target is resolved at run time from the loaded pointer.
                            // Arguments are R0 = incoming R1, R1 = incoming R0, R2 unchanged, R3 =
                            // SP+8.
                            Recomp.LookupFunc(p4)(ctx);
                            // If the callee left unwinding active and no resume is pending here,
                            // return at once without running the epilogue.
                            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020afcc8U)) return;
                            block = 0x020afcc8U;
                            break;
                        }
                        case 0x020afcc8U:
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x020afcc0U, 2, true);
                            uint r0_10 = ctx.R0;
                            ctx.Z = r0_10 == 0;
                            // A zero result from the table call skips FUN_020AFBF4 and goes
                            // straight to the path that returns 0.
                            if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x020afcf6U, true); block = 0x020afcf6U; break; }
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x020afcc0U, 10, true);
                            // SP+40 is the incoming SP, just above the six saved registers, so
                            // this reads the caller's first stack argument. It is re-stored at
                            // SP+0 with 0 at SP+4, as the two stack arguments for FUN_020AFBF4.
                            ctx.R0 = Loads.Word(ctx.R13 + 40);
                            ctx.R1 = ctx.R13 + 8;
                            Memory.Write32(ctx.R13, ctx.R0);
                            Memory.Write32(ctx.R13 + 4, ctx.R7);
                            ctx.R3 = Loads.Word(ctx.R5 + 36);
                            ctx.R0 = ctx.R5;
                            ctx.R2 = ctx.R4;
                            { uint l = ctx.R3, r = ctx.R4, res = l - r; ctx.N = (int)res < 0; ctx.Z = res == 0; ctx.C = l >= r; ctx.V = (int)(((l ^ r) & (l ^ res)) ) < 0; ctx.R3 = res; }
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x020afbf4U, true);
                            ctx.R14 = 0x020afce1U;
                            // The call is recorded as active under its return block so that
                            // unwinding can resume there.
                            Recomp.PushActiveCall(0x020afce0U); Funcs.FUN_020AFBF4(ctx); Recomp.PopActiveCall();
                            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020afce0U)) return;
                            block = 0x020afce0U;
                            break;
                        }
                        case 0x020afce0U:
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x020afce0U, 2, true);
                            uint r0_14 = ctx.R0;
                            ctx.Z = r0_14 == 0;
                            // A zero result from FUN_020AFBF4 joins the same return-0 path as a
                            // failed table call.
                            if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x020afcf6U, true); block = 0x020afcf6U; break; }
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x020afce0U, 4, true);
                            ctx.R0 = ctx.R5;
                            uint r4_5 = ctx.R4;
                            { uint l = r4_5, r = (uint)0, res = l + r; ctx.N = (int)res < 0; ctx.Z = res == 0; ctx.C = res < l; ctx.V = (int)(((l ^ res) & (r ^ res)) ) < 0; ctx.R1 = res; }
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x020affe0U, true);
                            ctx.R14 = 0x020afcedU;
                            Recomp.PushActiveCall(0x020afcecU); Funcs.FUN_020AFFE0(ctx); Recomp.PopActiveCall();
                            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020afcecU)) return;
                            block = 0x020afcecU;
                            break;
                        }
                        case 0x020afcecU:
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x020afce0U, 3, true);
                            ctx.R0 = ctx.R13 + 8;
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x020a414cU, true);
                            ctx.R14 = 0x020afcf3U;
                            // FUN_020A414C receives the address of the SP+8 local.
                            Recomp.PushActiveCall(0x020afcf2U); Funcs.FUN_020A414C(ctx); Recomp.PopActiveCall();
                            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020afcf2U)) return;
                            block = 0x020afcf2U;
                            break;
                        }
                        case 0x020afcf2U:
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x020afce0U, 2, true);
                            // Success result: R0 = 1, with N and Z cleared to match a flag-setting
                            // move.
                            uint v21 = 1; // 0x00000001
                            ctx.N = (int)v21 < 0;
                            ctx.Z = v21 == 0;
                            ctx.R0 = v21;
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x020afd06U, true);
                            block = 0x020afd06U;
                            break;
                        }
                        case 0x020afcf6U:
                        {
                            // Failure path: it makes the same two calls as the success path, in
                            // the same order, before setting R0 to 0.
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x020afce0U, 4, true);
                            ctx.R0 = ctx.R5;
                            uint r4_7 = ctx.R4;
                            { uint l = r4_7, r = (uint)0, res = l + r; ctx.N = (int)res < 0; ctx.Z = res == 0; ctx.C = res < l; ctx.V = (int)(((l ^ res) & (r ^ res)) ) < 0; ctx.R1 = res; }
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x020affe0U, true);
                            ctx.R14 = 0x020afcffU;
                            Recomp.PushActiveCall(0x020afcfeU); Funcs.FUN_020AFFE0(ctx); Recomp.PopActiveCall();
                            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020afcfeU)) return;
                            block = 0x020afcfeU;
                            break;
                        }
                        case 0x020afcfeU:
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x020afce0U, 1, true) + CPUTiming.FetchCycles(0x020afd00U, 2, true);
                            ctx.R0 = ctx.R13 + 8;
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x020a414cU, true);
                            ctx.R14 = 0x020afd05U;
                            Recomp.PushActiveCall(0x020afd04U); Funcs.FUN_020A414C(ctx); Recomp.PopActiveCall();
                            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020afd04U)) return;
                            block = 0x020afd04U;
                            break;
                        }
                        case 0x020afd04U:
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x020afd00U, 1, true);
                            // Failure result: R0 = 0, which sets Z.
                            uint v33 = 0; // 0x00000000
                            ctx.N = (int)v33 < 0;
                            ctx.Z = v33 == 0;
                            ctx.R0 = v33;
                            block = 0x020afd06U;
                            break;
                        }
                        case 0x020afd06U:
                        {
                            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020afd00U, 2, true);
                            // Drops the 16-byte local area, then pops R3–R7 and the return address
                            // from the 24 bytes above it, leaving SP back at its entry value.
                            ctx.R13 += 16;
                            uint r13_22 = ctx.R13;
                            uint sp_68 = r13_22;
                            ctx.R3 = Memory.Read32(sp_68);
                            ctx.R4 = Memory.Read32(sp_68 + 4);
                            ctx.R5 = Memory.Read32(sp_68 + 8);
                            ctx.R6 = Memory.Read32(sp_68 + 12);
                            ctx.R7 = Memory.Read32(sp_68 + 16);
                            r14_11 = Memory.Read32(sp_68 + 20);
                            Scheduler.Cycles -= CPUTiming.SequentialSaving(sp_68, 6, false);
                            ctx.R13 = r13_22 + 24;
                            Scheduler.Cycles += CPUTiming.JumpCycles(r14_11, (r14_11 & 1u) != 0);
                            uint target = r14_11 & ~1u;
                            // Returning to the caller's own return address ends the loop normally.
                            if (target == lr_mode) { block = 0; break; }
                            // A popped address that is the start of one of these blocks continues
                            // inside the loop.
                            if (target == 0x020afcc8U || target == 0x020afcf6U || target == 0x020afd06U) { block = target; break; }
                            // The unsigned subtraction wraps addresses below 0x020AFCAE to large
                            // values, so this matches only 0x020AFCAE through 0x020AFD0F,
                            // addresses inside the routine that no case handles.
                            if (target - 0x020afcaeU < 98u) throw Recomp.JumpError("FUN_020AFCAC", 0x020afd08U, r14_11);
                            uint dc_88 = ctx.R14;
                            // Any other address is entered as an indirect jump, and TailJump then
                            // receives the R14 value saved just before it together with this
                            // routine's return address.
                            Recomp.IndirectJump(ctx, r14_11);
                            Recomp.TailJump(ctx, dc_88, lr_mode);
                            block = 0;
                            break;
                        }
                    }
                }
                // CPSR bit 5 is the Thumb state bit. It is set from bit 0 of the popped return
                // address so the interworking mode matches the address being returned to.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((r14_11 & 1u) << 5), 0xff);
            }
        }
    }
}
