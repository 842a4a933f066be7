/*
 * Three routines of ARM9 Thumb code run against a RecompContext that holds the registers and
 * flags, with Memory, Loads and Scheduler as shared state. FUN_020C48BC takes an object in R0 and
 * stores two fixed words into it. For each of three pointer fields that is nonzero, it passes the
 * field to a helper and then zeroes it. It then decrements a global counter, runs two further
 * routines on the object and returns the object in R0; one of its helpers is FUN_020C4918.
 * FUN_020C4918 walks a counted, strided run of elements and calls the function found through each
 * element's first word, while FUN_020C4940 passes its argument to one routine and returns that
 * argument. Each routine charges fetch and memory cycles to Scheduler.Cycles, services due events
 * at block starts, and can be re-entered mid-body through pending-resume labels.
 */
using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        // Address: 0x020C48BC
        public static void FUN_020C48BC(RecompContext ctx)
        {
            // The entry is recorded before the resume check, so it is noted on resumed entries as
            // well as normal calls.
            Recomp.NoteEntry(0x020C48BCu);
            // The caller's return address, with the Thumb bit cleared. The epilogue compares the
            // popped return address against it to choose between an ordinary return and a jump
            // elsewhere.
            uint __entryLR = ctx.R14 & ~1u;
            // While an unwind is being resumed, each TakePendingResume tests one site in this
            // body. A match jumps straight to that label and skips the prologue, so the registers
            // and stack must already hold what they held when that call was made.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x020C48D2u)) goto L0;
                if (Recomp.TakePendingResume(0x020C48D6u)) goto L1;
                if (Recomp.TakePendingResume(0x020C48E0u)) goto L2;
                if (Recomp.TakePendingResume(0x020C48E4u)) goto L3;
                if (Recomp.TakePendingResume(0x020C48EEu)) goto L4;
                if (Recomp.TakePendingResume(0x020C48F2u)) goto L5;
                if (Recomp.TakePendingResume(0x020C4902u)) goto L6;
                if (Recomp.TakePendingResume(0x020C4908u)) goto L7;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C48A0u, 2, true) + CPUTiming.FetchCycles(0x020C48C0u, 7, true);
            Recomp.NoteBlock(ctx, 0x020C48BCu);
            // Events are serviced only at block starts, so the cycles charged just above decide
            // whether HandleEvents runs before the push.
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020C48BCu);
            {
                // PUSH {r4,r14}
                uint __t = ctx.R13;
                // R4 goes to the lower word and R14 to the word above it, and SP drops by 8; the
                // POP at the end reads them back from the same two words.
                uint __addr = __t - 8u;
                Memory.Write32(__addr, ctx.R4);
                Memory.Write32(__addr + 4u, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__addr, 2, true);
                ctx.R13 = __t - 8u; 
            }
            // R4 holds the object pointer for the whole body. Every field address and call
            // argument below is derived from it, and it is also the return value.
            ctx.R4 = ctx.R0;
            // Each constant is charged as a word read from the location it is loaded from, here
            // 0x020C490C, before it is stored into the object.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020C490Cu);
            ctx.R0 = 0x0210CF4Cu;
            Memory.Write32(ctx.R4, ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020C4910u);
            ctx.R0 = 0x0210CF7Cu;
            // The second constant goes to offset 24, the same address later passed to
            // FUN_0202B05C.
            Memory.Write32(ctx.R4 + 24u, ctx.R0);
            // The field at offset 48 is both tested and, if nonzero, left in R0 as the argument to
            // FUN_020C4764.
            ctx.R0 = Loads.Word(ctx.R4 + 48u);
            {
                // CMP r0, #0
                uint __v1 = ctx.R0, __v2 = 0x0u;
                uint __r = __v1 - __v2;
                ctx.N = (int)__r < 0;
                ctx.Z = __r == 0u;
                ctx.C = __v1 >= __v2;
                ctx.V = (int)((__v1 ^ __v2) & (__v1 ^ __r)) < 0; 
            }
            // A zero field skips both the call and the clearing store, so an empty slot is left as
            // it is and control goes straight to the test of offset 52.
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020C48D6u, true);
                goto L1;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C48C0u, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020C4764u, true);
            // R14 gets the address after the call with bit 0 set, so the return stays in Thumb
            // state. PushActiveCall records the same site, which an unwind can then resume at.
            ctx.R14 = 0x020C48D3u;
            Recomp.PushActiveCall(0x020C48D2u);
            Funcs.FUN_020C4764(ctx);
            Recomp.PopActiveCall();
            // If the callee started an unwind, this frame returns at once unless TryResumeAt
            // accepts this site, in which case execution carries on at L0 as if the call had
            // returned.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C48D2u)) { return; }
            L0:
            //   Target: 0x020C4764
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C48C0u, 2, true);
            ctx.R0 = 0x00000000u;
            // The slot is zeroed after the helper returns, so an unwind resumed at L0 still clears
            // it.
            Memory.Write32(ctx.R4 + 48u, ctx.R0);
            L1:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C48C0u, 3, true);
            // The same test, call and clear pattern repeats for offset 52 with FUN_020C494C.
            ctx.R0 = Loads.Word(ctx.R4 + 52u);
            {
                // CMP r0, #0
                uint __v1 = ctx.R0, __v2 = 0x0u;
                uint __r = __v1 - __v2;
                ctx.N = (int)__r < 0;
                ctx.Z = __r == 0u;
                ctx.C = __v1 >= __v2;
                ctx.V = (int)((__v1 ^ __v2) & (__v1 ^ __r)) < 0; 
            }
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020C48E4u, true);
                goto L3;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C48C0u, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020C494Cu, true);
            ctx.R14 = 0x020C48E1u;
            Recomp.PushActiveCall(0x020C48E0u);
            Funcs.FUN_020C494C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C48E0u)) { return; }
            L2:
            //   Target: 0x020C494C
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C48E0u, 2, true);
            ctx.R0 = 0x00000000u;
            Memory.Write32(ctx.R4 + 52u, ctx.R0);
            L3:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C48E0u, 3, true);
            // The same pattern again, for offset 56 with FUN_020C4918.
            ctx.R0 = Loads.Word(ctx.R4 + 56u);
            {
                // CMP r0, #0
                uint __v1 = ctx.R0, __v2 = 0x0u;
                uint __r = __v1 - __v2;
                ctx.N = (int)__r < 0;
                ctx.Z = __r == 0u;
                ctx.C = __v1 >= __v2;
                ctx.V = (int)((__v1 ^ __v2) & (__v1 ^ __r)) < 0; 
            }
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020C48F2u, true);
                goto L5;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C48E0u, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020C4918u, true);
            ctx.R14 = 0x020C48EFu;
            Recomp.PushActiveCall(0x020C48EEu);
            Funcs.FUN_020C4918(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C48EEu)) { return; }
            L4:
            //   Target: 0x020C4918
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C48E0u, 2, true);
            ctx.R0 = 0x00000000u;
            Memory.Write32(ctx.R4 + 56u, ctx.R0);
            L5:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C48E0u, 7, true) + CPUTiming.FetchCycles(0x020C4900u, 1, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020C4914u);
            ctx.R0 = 0x021A7550u;
            // The word at 0x021A7550 is read, decremented and written back with no lower bound, so
            // a stored 0 becomes 0xFFFFFFFF.
            ctx.R1 = Loads.Word(ctx.R0);
            ctx.R1 -= 1;
            Memory.Write32(ctx.R0, ctx.R1);
            ctx.R0 = ctx.R4;
            {
                // ADD r0, r0, #24
                uint __v1 = ctx.R0, __v2 = 0x18u;
                // The ADD also sets all four flags. For example, an object at 0x02200000 gives R0
                // = 0x02200018 with N, Z, C and V all clear.
                uint __r = __v1 + __v2;
                ctx.N = (int)__r < 0;
                ctx.Z = __r == 0u;
                ctx.C = __r < __v1;
                ctx.V = (int)((__v1 ^ __r) & (__v2 ^ __r)) < 0;
                ctx.R0 = __r; 
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202B05Cu, true);
            ctx.R14 = 0x020C4903u;
            Recomp.PushActiveCall(0x020C4902u);
            Funcs.FUN_0202B05C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C4902u)) { return; }
            L6:
            //   Target: 0x0202B05C
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C4900u, 3, true);
            ctx.R0 = ctx.R4;
            {
                // ADD r0, r0, #0
                uint __v1 = ctx.R0, __v2 = 0x0u;
                // Adding zero copies R4 into R0 and sets N and Z from its value. C and V always
                // come out clear, since adding 0 cannot carry or overflow.
                uint __r = __v1 + __v2;
                ctx.N = (int)__r < 0;
                ctx.Z = __r == 0u;
                ctx.C = __r < __v1;
                ctx.V = (int)((__v1 ^ __r) & (__v2 ^ __r)) < 0;
                ctx.R0 = __r; 
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020250ACu, true);
            ctx.R14 = 0x020C4909u;
            Recomp.PushActiveCall(0x020C4908u);
            Funcs.FUN_020250AC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C4908u)) { return; }
            L7:
            //   Target: 0x020250AC
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x020C4900u, 2, true);
            // The object pointer is put back in R0 as the return value, which discards the result
            // of FUN_020250AC.
            ctx.R0 = ctx.R4;
            {
                // ADD r0, r0, #0
                uint __v1 = ctx.R0, __v2 = 0x0u;
                uint __r = __v1 + __v2;
                ctx.N = (int)__r < 0;
                ctx.Z = __r == 0u;
                ctx.C = __r < __v1;
                ctx.V = (int)((__v1 ^ __r) & (__v2 ^ __r)) < 0;
                ctx.R0 = __r; 
            }
            {
                // POP {r4,r14}
                uint __t = ctx.R13;
                uint __addr = __t;
                ctx.R4 = Memory.Read32(__addr);
                // The saved return address comes from the word above the restored R4.
                uint __ret = Memory.Read32(__addr + 4u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__addr, 2, false);
                ctx.R13 = __t + 8u;
                Scheduler.Cycles += CPUTiming.JumpCycles(__ret, (__ret & 1u) != 0);
                // A popped address that is not the caller's is matched against three join points
                // in this body, and execution continues there. For example, 0x020C48D7 masks to
                // 0x020C48D6 and resumes at the offset-52 test.
                if ((__ret & ~1u) != __entryLR) { switch (__ret & ~1u) {
                    case 0x020C48D6: goto L1;
                    case 0x020C48E4: goto L3;
                    case 0x020C48F2: goto L5;
                }
                // Any other address from 0x020C48BE up to, but not including, 0x020C4918 (90
                // bytes) lands inside this body where there is no label, so it raises JumpError.
                // Addresses outside that range go to IndirectJump and then TailJump toward the
                // entry caller.
                if ((__ret & ~1u) - 0x020C48BEu < 90) throw Recomp.JumpError("FUN_020C48BC", 0x020C490Au, __ret);
                 // Bit 5 of CPSR is replaced by bit 0 of the return address, so the Thumb state
                 // follows the low bit of the return address.
                 uint __returnPC = ctx.R14; Recomp.IndirectJump(ctx, __ret); Recomp.TailJump(ctx, __returnPC, __entryLR); } ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((__ret & 1u) << 5), 0xFF); }
        }

        // Address: 0x020C4918
        public static void FUN_020C4918(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020C4918u);
            uint __entryLR = ctx.R14 & ~1u;
            // There are five resume sites: after each of the two direct calls, the loop head L1,
            // the point after the indirect call, and the loop test L3.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x020C4920u)) goto L0;
                if (Recomp.TakePendingResume(0x020C4928u)) goto L1;
                if (Recomp.TakePendingResume(0x020C4930u)) goto L2;
                if (Recomp.TakePendingResume(0x020C4934u)) goto L3;
                if (Recomp.TakePendingResume(0x020C493Eu)) goto L4;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C4900u, 4, true);
            Recomp.NoteBlock(ctx, 0x020C4918u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020C4918u);
            {
                // PUSH {r3-r7,r14}
                uint __t = ctx.R13;
                // Six words are saved, R3 to R7 and R14, for 24 bytes. This frees R4 to R7 to hold
                // loop state across the calls below.
                uint __addr = __t - 24u;
                Memory.Write32(__addr, ctx.R3);
                Memory.Write32(__addr + 4u, ctx.R4);
                Memory.Write32(__addr + 8u, ctx.R5);
                Memory.Write32(__addr + 12u, ctx.R6);
                Memory.Write32(__addr + 16u, ctx.R7);
                Memory.Write32(__addr + 20u, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__addr, 6, true);
                ctx.R13 = __t - 24u; 
            }
            {
                // ADD r7, r0, #0
                uint __v1 = ctx.R0, __v2 = 0x0u;
                // R7 keeps the original argument for the final call. R0 is unchanged and is still
                // the argument to FUN_02026E04.
                uint __r = __v1 + __v2;
                ctx.N = (int)__r < 0;
                ctx.Z = __r == 0u;
                ctx.C = __r < __v1;
                ctx.V = (int)((__v1 ^ __r) & (__v2 ^ __r)) < 0;
                ctx.R7 = __r; 
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02026E04u, true);
            ctx.R14 = 0x020C4921u;
            Recomp.PushActiveCall(0x020C4920u);
            Funcs.FUN_02026E04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C4920u)) { return; }
            L0:
            //   Target: 0x02026E04
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C4920u, 4, true);
            ctx.R4 = ctx.R7;
            // The R0 returned by FUN_02026E04 points at two words: the first becomes the stride in
            // R6 and the second the count in R5. R4 starts at the object.
            ctx.R6 = Loads.Word(ctx.R0);
            ctx.R5 = Loads.Word(ctx.R0 + 4u);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020C4934u, true);
            // The count is tested before the first call, so a count of 0 makes no calls at all.
            goto L3;
            L1:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C4920u, 4, true);
            // The loop head counts as a block start of its own, so due events can be serviced once
            // per element.
            Recomp.NoteBlock(ctx, 0x020C4928u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020C4928u);
            ctx.R0 = ctx.R4;
            {
                // ADD r0, r0, #0
                uint __v1 = ctx.R0, __v2 = 0x0u;
                uint __r = __v1 + __v2;
                ctx.N = (int)__r < 0;
                ctx.Z = __r == 0u;
                ctx.C = __r < __v1;
                ctx.V = (int)((__v1 ^ __r) & (__v2 ^ __r)) < 0;
                ctx.R0 = __r; 
            }
            // The element's first word is a pointer, and the word it points to is the address
            // called next, with R0 holding the element.
            ctx.R1 = Loads.Word(ctx.R0);
            ctx.R1 = Loads.Word(ctx.R1);
            uint __t0 = ctx.R1;
            ctx.R14 = 0x020C4931u;
            Scheduler.Cycles += CPUTiming.JumpCycles(__t0, (__t0 & 1u) != 0);
            ctx.R14 = 0x020C4931u;
            // LookupFunc maps the loaded address to its routine. Unlike the direct calls, no
            // active-call entry is pushed here, but an unwind can still resume at L2 through the
            // check below.
            Recomp.LookupFunc(__t0)(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C4930u)) { return; }
            L2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C4920u, 2, true);
            // The pointer advances by the stride and the count drops by one. For example, stride
            // 16 and count 3 from object A make calls through A, A+16 and A+32, after which the
            // count is 0. The called routines must leave R4 to R6 intact, because those registers
            // carry this state.
            ctx.R4 = ctx.R4 + ctx.R6;
            ctx.R5 = ctx.R5 - 0x1u;
            L3:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C4920u, 2, true);
            uint __s0 = ctx.R5;
            // Only Z is updated here, from the count; N, C and V keep their earlier values.
            ctx.Z = __s0 == 0x0;
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020C4928u, true);
                goto L1;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C4920u, 3, true);
            // After the loop, R0 is the original argument again, for FUN_02026CE8.
            ctx.R0 = ctx.R7;
            {
                // ADD r0, r0, #0
                uint __v1 = ctx.R0, __v2 = 0x0u;
                uint __r = __v1 + __v2;
                ctx.N = (int)__r < 0;
                ctx.Z = __r == 0u;
                ctx.C = __r < __v1;
                ctx.V = (int)((__v1 ^ __r) & (__v2 ^ __r)) < 0;
                ctx.R0 = __r; 
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02026CE8u, true);
            ctx.R14 = 0x020C493Fu;
            Recomp.PushActiveCall(0x020C493Eu);
            Funcs.FUN_02026CE8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C493Eu)) { return; }
            L4:
            //   Target: 0x02026CE8
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x020C4920u, 1, true);
            uint __s1 = ctx.R13;
            uint __stackPtr = __s1;
            // R0 is not restored, so the routine returns whatever FUN_02026CE8 left in it.
            ctx.R3 = Memory.Read32(__stackPtr);
            ctx.R4 = Memory.Read32(__stackPtr + 4u);
            ctx.R5 = Memory.Read32(__stackPtr + 8u);
            ctx.R6 = Memory.Read32(__stackPtr + 12u);
            ctx.R7 = Memory.Read32(__stackPtr + 16u);
            uint __ret = Memory.Read32(__stackPtr + 20u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__stackPtr, 6, false);
            ctx.R13 = __s1 + 24u;
            Scheduler.Cycles += CPUTiming.JumpCycles(__ret, (__ret & 1u) != 0);
            // An address that differs from the caller's is matched against the loop head, the
            // point after the indirect call and the loop test.
            if ((__ret & ~1u) != __entryLR) { switch (__ret & ~1u) {
                case 0x020C4928: goto L1;
                case 0x020C4930: goto L2;
                case 0x020C4934: goto L3;
            }
            // Addresses from 0x020C491A up to, but not including, 0x020C4940 (38 bytes) fall
            // inside this body where there is no label, so they raise JumpError.
            if ((__ret & ~1u) - 0x020C491Au < 38) throw Recomp.JumpError("FUN_020C4918", 0x020C493Eu, __ret);
             uint __returnPC = ctx.R14; Recomp.IndirectJump(ctx, __ret); Recomp.TailJump(ctx, __returnPC, __entryLR); } ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((__ret & 1u) << 5), 0xFF);
        }

        // Address: 0x020C4940
        public static void FUN_020C4940(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020C4940u);
            uint __entryLR = ctx.R14 & ~1u;
            // There is only one resume site, after the call. A matching pending resume therefore
            // skips the prologue and the call and runs only the tail.
            if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x020C4948u))
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C4940u, 4, true);
                Recomp.NoteBlock(ctx, 0x020C4940u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020C4940u);
                {
                    // PUSH {r4,r14}
                    uint __t = ctx.R13;
                    uint __addr = __t - 8u;
                    Memory.Write32(__addr, ctx.R4);
                    Memory.Write32(__addr + 4u, ctx.R14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(__addr, 2, true);
                    ctx.R13 = __t - 8u; 
                }
                {
                    // ADD r4, r0, #0
                    uint __v1 = ctx.R0, __v2 = 0x0u;
                    // R4 keeps the argument across FUN_0202B05C, which receives it in the
                    // unchanged R0.
                    uint __r = __v1 + __v2;
                    ctx.N = (int)__r < 0;
                    ctx.Z = __r == 0u;
                    ctx.C = __r < __v1;
                    ctx.V = (int)((__v1 ^ __r) & (__v2 ^ __r)) < 0;
                    ctx.R4 = __r; 
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202B05Cu, true);
                ctx.R14 = 0x020C4949u;
                Recomp.PushActiveCall(0x020C4948u);
                Funcs.FUN_0202B05C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C4948u)) { return; }
            }
            //   Target: 0x0202B05C
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x020C4940u, 2, true);
            // The argument is returned in R0, which discards the result of FUN_0202B05C.
            ctx.R0 = ctx.R4;
            {
                // ADD r0, r0, #0
                uint __v1 = ctx.R0, __v2 = 0x0u;
                uint __r = __v1 + __v2;
                ctx.N = (int)__r < 0;
                ctx.Z = __r == 0u;
                ctx.C = __r < __v1;
                ctx.V = (int)((__v1 ^ __r) & (__v2 ^ __r)) < 0;
                ctx.R0 = __r; 
            }
            {
                // POP {r4,r14}
                uint __t = ctx.R13;
                uint __addr = __t;
                ctx.R4 = Memory.Read32(__addr);
                uint __ret = Memory.Read32(__addr + 4u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__addr, 2, false);
                ctx.R13 = __t + 8u;
                Scheduler.Cycles += CPUTiming.JumpCycles(__ret, (__ret & 1u) != 0);
                // Return addresses from 0x020C4942 up to, but not including, 0x020C494C (10 bytes)
                // would land inside this routine and raise JumpError. Other addresses go to
                // IndirectJump and then TailJump.
                if ((__ret & ~1u) != __entryLR) { if ((__ret & ~1u) - 0x020C4942u < 10) throw Recomp.JumpError("FUN_020C4940", 0x020C494Au, __ret);
                 uint __returnPC = ctx.R14; Recomp.IndirectJump(ctx, __ret); Recomp.TailJump(ctx, __returnPC, __entryLR); } ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((__ret & 1u) << 5), 0xFF); }
        }
        
    }
}
