/*
 * Walks a singly linked list whose head is the word at offset 20 of the object passed in R0,
 * moving to each node's word at offset 12 until that word is zero. For each node whose halfword at
 * offset 32 equals 4100, it scans up to three slots of the object, 80 bytes apart from offset
 * 1612. Each nonzero slot word is passed to FUN_02072000 with node + 116, and the scan stops at
 * the first nonzero result. That result and bit 2 of the node's word at offset 400 decide whether
 * FUN_020C0274 is called with 0, with 1, or not at all. The call with 1 also updates node fields
 * and may make a table call through the pointer at offset 172.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static NTRModern.ARM9.Memory;
using static LibRecomp.ARM9.Loads;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_020723A4(RecompContext ctx)
        {
            Recomp.NoteEntry(34022308u);
            
            // self is the caller's return address with the Thumb bit cleared; the exit path
            // compares the popped return address against it to tell a normal return from a jump
            // elsewhere.
            uint self = ctx.R14 & ~1u;
            
            // When the runtime is resuming an unwound call, this jumps straight to the label
            // matching the recorded address instead of running the prologue again; each address is
            // a point just after a call or a branch target.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(34022316u)) goto resume_0x020723AC;
                if (Recomp.TakePendingResume(34022336u)) goto resume_0x020723C0;
                if (Recomp.TakePendingResume(34022356u)) goto resume_0x020723D4;
                if (Recomp.TakePendingResume(34022358u)) goto resume_0x020723D6;
                if (Recomp.TakePendingResume(34022360u)) goto resume_0x020723D8;
                if (Recomp.TakePendingResume(34022362u)) goto resume_0x020723DA;
                if (Recomp.TakePendingResume(34022370u)) goto resume_0x020723E2;
                if (Recomp.TakePendingResume(34022388u)) goto resume_0x020723F4;
                if (Recomp.TakePendingResume(34022390u)) goto resume_0x020723F6;
                if (Recomp.TakePendingResume(34022406u)) goto resume_0x02072406;
                if (Recomp.TakePendingResume(34022408u)) goto resume_0x02072408;
                if (Recomp.TakePendingResume(34022420u)) goto resume_0x02072414;
                if (Recomp.TakePendingResume(34022468u)) goto resume_0x02072444;
                if (Recomp.TakePendingResume(34022470u)) goto resume_0x02072446;
            }
            
            // Each block charges its fetch cycles first, and once the running count reaches the
            // scheduler's next event, pending events run before any register or memory work in the
            // block.
            Scheduler.Cycles += CPUTiming.FetchCycles(34022304u, 4, true);
            
            Recomp.NoteBlock(ctx, 34022308u);
            
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 34022308u);
            }
            
            // Push R3–R7 and LR as six words below the current stack pointer, lowest register at
            // the lowest address, then lower SP by 24; the epilogue reads them back in the same
            // order.
            uint __prologueSp = ctx.R13;
            
            uint __stackTarget = __prologueSp - 24u;
            
            Write32(__stackTarget, ctx.R3);
            Write32(__stackTarget + 4u, ctx.R4);
            Write32(__stackTarget + 8u, ctx.R5);
            Write32(__stackTarget + 12u, ctx.R6);
            Write32(__stackTarget + 16u, ctx.R7);
            Write32(__stackTarget + 20u, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__stackTarget, 6, true);
            ctx.R13 = __prologueSp - 24u;
            
            // R7 keeps the object pointer for the whole function because R0 is reused for
            // comparisons and call results.
            ctx.R7 = ctx.R0;
            
            // R4 is the current list node, starting from the word at object + 20; control goes to
            // the loop test first, so a zero head returns without visiting any node.
            ctx.R4 = Word(ctx.R7 + 20u);
            
            Scheduler.Cycles += CPUTiming.JumpCycles(34022470u, true);
            goto resume_0x02072446;
            
            resume_0x020723AC:;
            Scheduler.Cycles += CPUTiming.FetchCycles(34022304u, 4, true);
            
            Recomp.NoteBlock(ctx, 34022316u);
            
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 34022316u);
            }
            
            // Only nodes whose halfword at offset 32 equals 4100 are processed; any other node
            // goes straight to loading the next node.
            ctx.R1 = Halfword(ctx.R4 + 32u);
            
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34022476u);
            
            ctx.R0 = 4100u;
            
            uint __sub0 = ctx.R1 - ctx.R0;
            
            ctx.Z = __sub0 == 0;
            
            if (ctx.Z == false)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34022468u, true);
                goto resume_0x02072444;
            }
            
            Scheduler.Cycles += CPUTiming.FetchCycles(34022304u, 6, true);
            
            // R6 = node + 68 + 48 = node + 116 is the second argument to FUN_02072000 for every
            // slot; R0 = 0 means no match yet, R5 = 0 is the slot index, and control enters at the
            // slot loop test.
            ctx.R6 = ctx.R4;
            
            ctx.R6 = ctx.R6 + 68;
            
            ctx.R6 = ctx.R6 + 48;
            
            ctx.R0 = 0u;
            
            ctx.R5 = 0u;
            
            Scheduler.Cycles += CPUTiming.JumpCycles(34022362u, true);
            goto resume_0x020723DA;
            
            resume_0x020723C0:;
            Scheduler.Cycles += CPUTiming.FetchCycles(34022336u, 7, true);
            
            Recomp.NoteBlock(ctx, 34022336u);
            
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 34022336u);
            }
            
            // The slot word is read from object + index*80 + 1612; for example, index 2 gives
            // object + 160 + 1612 = object + 1772. A zero word counts as no match without making a
            // call.
            ctx.R0 = 80u;
            
            uint __uLongMul0 = ctx.R5 * ctx.R0;
            
            ctx.R0 = __uLongMul0;
            
            ctx.R1 = ctx.R7 + ctx.R0;
            
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34022480u);
            
            ctx.R0 = 1612u;
            
            ctx.R0 = Word(ctx.R1 + ctx.R0);
            
            uint __mov0 = ctx.R0;
            
            ctx.Z = __mov0 == 0;
            
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34022358u, true);
                goto resume_0x020723D6;
            }
            
            Scheduler.Cycles += CPUTiming.FetchCycles(34022336u, 3, true);
            
            // R1 = R6 plus zero, with flags set as by a flag-setting add; R0 still holds the slot
            // word as the first argument.
            uint __lu0 = ctx.R6;
            
            uint __lu1 = (0u);
            
            uint __lu2 = __lu0 + __lu1;
            
            ctx.N = (int)__lu2 < 0;
            
            ctx.Z = __lu2 == 0;
            
            ctx.C = __lu2 < __lu0;
            
            ctx.V = (int)(((__lu0 ^ __lu2) & (__lu1 ^ __lu2))) < 0;
            
            ctx.R1 = __lu2;
            
            Scheduler.Cycles += CPUTiming.JumpCycles(34021376u, true);
            
            // LR is set to the address after the call with bit 0 set for Thumb, and the call is
            // bracketed by the active-call stack so an unwind can be matched to this return
            // address.
            ctx.R14 = 34022357u;
            Recomp.PushActiveCall(34022356u);
            Funcs.FUN_02072000(ctx);
            Recomp.PopActiveCall();
            
            // If the call left the runtime unwinding and this site can't take the resume, return
            // at once without running the rest of the function.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34022356u)) return;
            resume_0x020723D4:
            
            Scheduler.Cycles += CPUTiming.FetchCycles(34022336u, 1, true);
            
            Scheduler.Cycles += CPUTiming.JumpCycles(34022360u, true);
            goto resume_0x020723D8;
            
            resume_0x020723D6:;
            Scheduler.Cycles += CPUTiming.FetchCycles(34022336u, 1, true);
            
            ctx.R0 = 0u;
            
            resume_0x020723D8:;
            Scheduler.Cycles += CPUTiming.FetchCycles(34022336u, 1, true);
            
            // Both paths, a call or a zero slot, advance the index here, so an empty slot never
            // ends the scan.
            ctx.R5 = ctx.R5 + 1u;
            
            resume_0x020723DA:;
            Scheduler.Cycles += CPUTiming.FetchCycles(34022336u, 2, true);
            
            // Leave the scan when the index, compared signed, is 3 or more (N equals V after index
            // minus 3); otherwise go on to the next slot only while R0 is still zero. The first
            // nonzero result from FUN_02072000 therefore ends the scan with that value kept in R0.
            uint __zo0 = ctx.R5;
            
            uint __zo1 = (3u);
            
            uint __zo2 = __zo0 - __zo1;
            
            ctx.N = (int)__zo2 < 0;
            
            ctx.V = (int)(((__zo0 ^ __zo1) & (__zo0 ^ __zo2))) < 0;
            
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34022370u, true);
                goto resume_0x020723E2;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(34022336u, 1, true) + CPUTiming.FetchCycles(34022368u, 1, true);
            uint __tmp2 = ctx.R0;
            
            ctx.Z = __tmp2 == 0u;
            
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34022336u, true);
                goto resume_0x020723C0;
            }
            
            resume_0x020723E2:;
            Scheduler.Cycles += CPUTiming.FetchCycles(34022368u, 7, true);
            
            // 25 << 4 is offset 400 in the node; shifting that word left 29 and then right 31
            // isolates bit 2, so a word of 4 gives 1 and a word of 3 gives 0.
            ctx.R1 = 25u;
            
            ctx.R1 = ctx.R1 << 4;
            
            ctx.R1 = Word(ctx.R4 + ctx.R1);
            
            ctx.R1 = ctx.R1 << 29;
            
            ctx.R1 = ctx.R1 >> 31;
            
            uint __sub1 = ctx.R1 - 1u;
            
            ctx.Z = __sub1 == 0;
            
            if (ctx.Z == false)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34022388u, true);
                goto resume_0x020723F4;
            }
            
            Scheduler.Cycles += CPUTiming.FetchCycles(34022368u, 2, true);
            
            ctx.R1 = 1u;
            
            Scheduler.Cycles += CPUTiming.JumpCycles(34022390u, true);
            goto resume_0x020723F6;
            
            resume_0x020723F4:;
            Scheduler.Cycles += CPUTiming.FetchCycles(34022368u, 1, true);
            
            ctx.R1 = 0u;
            
            resume_0x020723F6:;
            Scheduler.Cycles += CPUTiming.FetchCycles(34022368u, 2, true);
            
            // Bit 2 set with a zero scan result calls FUN_020C0274(node, 0). Bit 2 clear with a
            // nonzero result calls FUN_020C0274(node, 1) and runs the updates below. The other two
            // combinations go straight to the next node.
            uint __mov1 = ctx.R1;
            
            ctx.Z = __mov1 == 0;
            
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34022408u, true);
                goto resume_0x02072408;
            }
            
            Scheduler.Cycles += CPUTiming.FetchCycles(34022368u, 2, true);
            
            uint __tmp0 = ctx.R0;
            
            ctx.Z = __tmp0 == 0u;
            
            if (ctx.Z == false)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34022468u, true);
                goto resume_0x02072444;
            }
            
            Scheduler.Cycles += CPUTiming.FetchCycles(34022368u, 1, true) + CPUTiming.FetchCycles(34022400u, 3, true);
            
            uint __lu3 = ctx.R4;
            
            uint __lu4 = (0u);
            
            uint __lu5 = __lu3 + __lu4;
            
            ctx.C = __lu5 < __lu3;
            
            ctx.V = (int)(((__lu3 ^ __lu5) & (__lu4 ^ __lu5))) < 0;
            
            ctx.R0 = __lu5;
            
            uint __mov2 = (0u);
            
            ctx.N = (int)__mov2 < 0;
            
            ctx.Z = __mov2 == 0;
            
            ctx.R1 = __mov2;
            
            Scheduler.Cycles += CPUTiming.JumpCycles(34341492u, true);
            
            ctx.R14 = 34022407u;
            Recomp.PushActiveCall(34022406u);
            Funcs.FUN_020C0274(ctx);
            Recomp.PopActiveCall();
            
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34022406u)) return;
            resume_0x02072406:
            
            Scheduler.Cycles += CPUTiming.FetchCycles(34022400u, 1, true);
            
            Scheduler.Cycles += CPUTiming.JumpCycles(34022468u, true);
            goto resume_0x02072444;
            
            resume_0x02072408:;
            Scheduler.Cycles += CPUTiming.FetchCycles(34022400u, 2, true);
            
            uint __tmp1 = ctx.R0;
            
            ctx.Z = __tmp1 == 0u;
            
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34022468u, true);
                goto resume_0x02072444;
            }
            
            Scheduler.Cycles += CPUTiming.FetchCycles(34022400u, 4, true);
            
            uint __lu6 = ctx.R4;
            
            uint __lu7 = (0u);
            
            uint __lu8 = __lu6 + __lu7;
            
            ctx.C = __lu8 < __lu6;
            
            ctx.V = (int)(((__lu6 ^ __lu8) & (__lu7 ^ __lu8))) < 0;
            
            ctx.R0 = __lu8;
            
            uint __mov3 = (1u);
            
            ctx.N = (int)__mov3 < 0;
            
            ctx.Z = __mov3 == 0;
            
            ctx.R1 = __mov3;
            
            Scheduler.Cycles += CPUTiming.JumpCycles(34341492u, true);
            
            ctx.R14 = 34022421u;
            Recomp.PushActiveCall(34022420u);
            Funcs.FUN_020C0274(ctx);
            Recomp.PopActiveCall();
            
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34022420u)) return;
            resume_0x02072414:
            
            Scheduler.Cycles += CPUTiming.FetchCycles(34022400u, 6, true) + CPUTiming.FetchCycles(34022432u, 15, true);
            
            // After the call with 1, set bit 3 of the halfword at node + 216 (68 + 148), then
            // clear the word at node + 212 and the halfword at node + 204; R1 stays zero for both
            // stores.
            ctx.R2 = ctx.R4;
            
            ctx.R2 = ctx.R2 + 68;
            
            ctx.R0 = ctx.R2;
            
            ctx.R0 = ctx.R0 + 148;
            
            ctx.R1 = Halfword(ctx.R0);
            
            ctx.R0 = 8u;
            
            ctx.R2 = ctx.R2 + 148;
            
            ctx.R0 = ctx.R0 | ctx.R1;
            
            Write16(ctx.R2, (ushort)(ctx.R0));
            
            ctx.R0 = ctx.R4;
            
            ctx.R1 = 0u;
            
            ctx.R0 = ctx.R0 + 212;
            
            Write32(ctx.R0, ctx.R1);
            
            ctx.R0 = ctx.R4;
            
            ctx.R0 = ctx.R0 + 204;
            
            Write16(ctx.R0, (ushort)(ctx.R1));
            
            ctx.R0 = ctx.R4;
            
            ctx.R0 = ctx.R0 + 172;
            
            // The word at node + 172 is an object pointer; when it is zero, no table call is made
            // and the walk moves on.
            ctx.R0 = Word(ctx.R0);
            
            uint __lu9 = ctx.R0;
            
            uint __lu10 = (0u);
            
            uint __lu11 = __lu9 - __lu10;
            
            ctx.N = (int)__lu11 < 0;
            
            ctx.Z = __lu11 == 0;
            
            ctx.C = __lu9 >= __lu10;
            
            ctx.V = (int)(((__lu9 ^ __lu10) & (__lu9 ^ __lu11))) < 0;
            
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34022468u, true);
                goto resume_0x02072444;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(34022432u, 1, true) + CPUTiming.FetchCycles(34022464u, 2, true);
            // Load the object's first word as a table and call the function stored at offset 32 of
            // that table with the object in R0; the target is looked up at run time, and its bit 0
            // selects the Thumb jump cost.
            ctx.R1 = Word(ctx.R0);
            
            ctx.R1 = Word(ctx.R1 + 32u);
            
            uint newPC = ctx.R1;
            
            ctx.R14 = 34022469u;
            Scheduler.Cycles += CPUTiming.JumpCycles(newPC, (newPC & 1u) != 0);
            ctx.R14 = 34022469u;
            LibRecomp.ARM9.Recomp.LookupFunc(newPC)(ctx);
            
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34022468u)) return;
            resume_0x02072444:
            
            Scheduler.Cycles += CPUTiming.FetchCycles(34022464u, 1, true);
            
            // Every node path, processed or skipped, reaches this step and advances R4 to the next
            // node through the word at offset 12.
            ctx.R4 = Word(ctx.R4 + 12u);
            
            resume_0x02072446:;
            uint __newPcValue;
            do
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34022464u, 2, true);
                
                uint __zo3 = ctx.R4;
                
                uint __zo4 = (0u);
                
                uint __zo5 = __zo3 - __zo4;
                
                ctx.N = (int)__zo5 < 0;
                
                ctx.Z = __zo5 == 0;
                
                ctx.C = __zo3 >= __zo4;
                
                ctx.V = (int)(((__zo3 ^ __zo4) & (__zo3 ^ __zo5))) < 0;
                
                // A nonzero node loops back to the node body; zero ends the walk and falls into
                // the epilogue.
                if (ctx.Z == false)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34022316u, true);
                    goto resume_0x020723AC;
                }
                
                Scheduler.Cycles += 1L + CPUTiming.FetchCycles(34022464u, 1, true);
                
                uint __spS = ctx.R13;
                
                uint __stackSource = __spS;
                
                // Pop R3–R7 and the saved return address in the order they were pushed, then
                // release the 24 bytes.
                ctx.R3 = Read32(__stackSource);
                ctx.R4 = Read32(__stackSource + 4u);
                ctx.R5 = Read32(__stackSource + 8u);
                ctx.R6 = Read32(__stackSource + 12u);
                ctx.R7 = Read32(__stackSource + 16u);
                __newPcValue = Read32(__stackSource + 20u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__stackSource, 6, false);
                ctx.R13 = __spS + 24u;
                
                Scheduler.Cycles += CPUTiming.JumpCycles(__newPcValue, (__newPcValue & 1u) != 0);
                // A popped address equal to the caller's return address ends the function
                // normally; one that matches a label here continues there, and 34022470 re-enters
                // this loop test.
                if ((__newPcValue & ~1u) == self) break;
                switch (__newPcValue & ~1u)
                {
                    case 34022316: goto resume_0x020723AC;
                    case 34022336: goto resume_0x020723C0;
                    case 34022358: goto resume_0x020723D6;
                    case 34022360: goto resume_0x020723D8;
                    case 34022362: goto resume_0x020723DA;
                    case 34022370: goto resume_0x020723E2;
                    case 34022388: goto resume_0x020723F4;
                    case 34022390: goto resume_0x020723F6;
                    case 34022408: goto resume_0x02072408;
                    case 34022468: goto resume_0x02072444;
                    case 34022470: continue;
                    default:
                    {
                        // Any other address inside this function's range has no label and raises a
                        // jump error; the unsigned subtraction makes addresses below the range
                        // wrap to large values and fail the test. Addresses outside the range go
                        // through an indirect jump and then a tail jump back toward the caller.
                        if ((__newPcValue & ~1u) - 34022310u < 174u)
                            throw Recomp.JumpError("FUN_020723A4", 34022474u, __newPcValue);

                        uint __lr = ctx.R14;
                        LibRecomp.ARM9.Recomp.IndirectJump(ctx, __newPcValue);
                        LibRecomp.ARM9.Recomp.TailJump(ctx, __lr, self);
                        goto afterTailJump;
                    }
                }
            } while (true);
            afterTailJump:;
            // Bit 0 of the popped address sets the CPSR T flag (bit 5), keeping Thumb or ARM state
            // in step with the return target.
            ctx.WriteCPSR((ctx.CPSR & ~32u) | ((__newPcValue & 1u) << 5), 255);
        }
    }
}
