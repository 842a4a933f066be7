/*
 * Runs one ARM9 Thumb routine against the register context ctx, adding fetch, load, store and
 * branch costs to the shared Cycles counter and servicing scheduled events when Cycles reaches
 * NextEvent. It saves r4–r7 and the return address, reserves 84 bytes of locals, and fills the
 * frame's first 16 bytes from r0 and the result of FUN_020A532C. If the word at 0x219c0e8 is
 * nonzero, it walks a counted run of fixed-stride elements starting there, calling a function
 * reached through each element's first word, then hands that word to FUN_02026CE8 and clears it.
 * Unless FUN_02032DFC returns 0x1000001, it then calls a chain of routines on the frame and stores
 * a newly built value back at 0x219c0e8. Labels MID1–MID18 let a pending resume or an in-method
 * return address re-enter partway through. Each call site returns at once if an unwind is under
 * way and cannot resume there.
 */
using LibRecomp;
using LibRecomp.ARM9;
using System;
using System.Runtime.CompilerServices;
using static NTRModern.ARM9.Memory;
using static NTRModern.ARM9.Scheduler;
namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_02034F14(RecompContext ctx)
        {
            // Records entry at this address before anything else, including before a pending
            // resume skips the prologue.
            Recomp.NoteEntry(0x2034f14);
            // The caller's return address with bit 0 cleared; at exit, a popped return address
            // equal to it means a plain return, and anything else is treated as a jump.
            uint __activeImg = ctx.R14 & ~1u;
            // The chain tries each call-site address in turn and jumps to the label after the
            // first one TakePendingResume accepts, skipping the prologue, so the frame and
            // registers must already be as that call left them.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x2034f1e)) goto MID1;
                else if (Recomp.TakePendingResume(0x2034f34)) goto MID2;
                else if (Recomp.TakePendingResume(0x2034f3c)) goto MID3;
                else if (Recomp.TakePendingResume(0x2034f44)) goto MID4;
                else if (Recomp.TakePendingResume(0x2034f48)) goto MID5;
                else if (Recomp.TakePendingResume(0x2034f52)) goto MID6;
                else if (Recomp.TakePendingResume(0x2034f58)) goto MID7;
                else if (Recomp.TakePendingResume(0x2034f64)) goto MID8;
                else if (Recomp.TakePendingResume(0x2034f72)) goto MID9;
                else if (Recomp.TakePendingResume(0x2034f7c)) goto MID10;
                else if (Recomp.TakePendingResume(0x2034f84)) goto MID11;
                else if (Recomp.TakePendingResume(0x2034f8a)) goto MID12;
                else if (Recomp.TakePendingResume(0x2034f92)) goto MID13;
                else if (Recomp.TakePendingResume(0x2034f98)) goto MID14;
                else if (Recomp.TakePendingResume(0x2034faa)) goto MID15;
                else if (Recomp.TakePendingResume(0x2034fac)) goto MID16;
                else if (Recomp.TakePendingResume(0x2034fba)) goto MID17;
                else if (Recomp.TakePendingResume(0x2034fbe)) goto MID18;
            }
            Cycles += CPUTiming.FetchCycles(0x2034f00, 5, true);
            Recomp.NoteBlock(ctx, 0x2034f14);
            // Events are serviced only at block starts, here and at the loop head MID3, so the
            // element loop lets scheduled events run once per element.
            if (Cycles >= NextEvent) Recomp.HandleEvents(ctx, 0x2034f14);
            // Pushes r4–r7 and the return address as five words, lowest register at the lowest
            // address; the epilogue at MID18 reads them back in the same layout.
            uint oldSp = ctx.R13;
            uint __sp = oldSp - 20;
            Write32(__sp, ctx.R4);
            Write32(__sp + 4, ctx.R5);
            Write32(__sp + 8, ctx.R6);
            Write32(__sp + 12, ctx.R7);
            Write32(__sp + 16, ctx.R14);
            Cycles -= CPUTiming.SequentialSaving(__sp, 5, true);
            ctx.R13 = oldSp - 20;
            // Reserves 84 bytes of locals below the saved registers, making a 104-byte frame;
            // offsets 0, 4, 8, 12, 16 and 20 of it are used below.
            ctx.R13 = ctx.R13 - 84;
            // Adding zero copies r0 into r4 while setting N and Z from it; C and V always come out
            // clear, as with every add of zero in this method.
            uint __lhs_1 = ctx.R0;
            uint __rhs_1 = 0u;
            uint __result_1 = __lhs_1 + __rhs_1;
            ctx.N = (int)__result_1 < 0;
            ctx.Z = __result_1 == 0u;
            ctx.C = __result_1 < __lhs_1;
            ctx.V = (int)((__lhs_1 ^ __result_1) & (__rhs_1 ^ __result_1)) < 0;
            ctx.R4 = __result_1;
            // The Thumb return address is the next instruction plus one, so R14 is odd; the
            // active-call entry uses the even address.
            Cycles += CPUTiming.JumpCycles(0x20a532c, true);
            ctx.R14 = 0x2034f1f;
            Recomp.PushActiveCall(0x2034f1e);
            FUN_020A532C(ctx);
            Recomp.PopActiveCall();
            // If an unwind is in progress and this site cannot resume it, the method stops here
            // without running its epilogue, so R13 is left lowered.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2034f1e)) return;
        MID1:
            Cycles += CPUTiming.FetchCycles(0x2034f00, 1, true) + CPUTiming.FetchCycles(0x2034f20, 7, true);
            // The frame's first four words become [result, input, result, input]: r0 from
            // FUN_020A532C at offsets 0 and 8, the entry r0 at 4 and 12; this 16-byte block is
            // what FUN_02032DFC receives at MID7.
            Write32(ctx.R13 + 8, ctx.R0); // str r0, [sp, #8]
            Write32(ctx.R13, ctx.R0); // str r0, [sp]
            Cycles += CPUTiming.ReadWordCycles(0x2034fc4);
            // Reads the word at 0x219c0e8; if it is zero there are no elements to walk, and the
            // code jumps straight to MID7 without writing the word.
            ctx.R0 = 0x219c0e8;
            Write32(ctx.R13 + 12, ctx.R4); // str r4, [sp, #0xc]
            ctx.R7 = Loads.Word(ctx.R0); // ldr r7, [r0]
            Write32(ctx.R13 + 4, ctx.R4); // str r4, [sp, #4]
            uint __lhs_2 = ctx.R7;
            ctx.Z = __lhs_2 == 0;
            if (ctx.Z)
            {
                Cycles += CPUTiming.JumpCycles(0x2034f58, true);
                goto MID7;
            }
            // r7 keeps that word for the call to FUN_02026CE8 after the loop; FUN_02026E04
            // receives it in r0, and its returned r0 is used as an address.
            Cycles += CPUTiming.FetchCycles(0x2034f20, 3, true);
            uint __lhs_3 = ctx.R7;
            uint __rhs_3 = 0u;
            uint __result_3 = __lhs_3 + __rhs_3;
            ctx.N = (int)__result_3 < 0;
            ctx.Z = __result_3 == 0u;
            ctx.C = __result_3 < __lhs_3;
            ctx.V = (int)((__lhs_3 ^ __result_3) & (__rhs_3 ^ __result_3)) < 0;
            ctx.R0 = __result_3;
            Cycles += CPUTiming.JumpCycles(0x2026e04, true);
            ctx.R14 = 0x2034f35;
            Recomp.PushActiveCall(0x2034f34);
            FUN_02026E04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2034f34)) return;
        MID2:
            Cycles += CPUTiming.FetchCycles(0x2034f20, 4, true);
            // The walk starts at r7, with the stride in bytes taken from the first word at the
            // returned address and the element count from the second.
            ctx.R4 = ctx.R7;
            ctx.R6 = Loads.Word(ctx.R0); // ldr r6, [r0]
            ctx.R5 = Loads.Word(ctx.R0 + 4); // ldr r5, [r0, #4]
            Cycles += CPUTiming.JumpCycles(0x2034f48, true);
            goto MID5;
        // Loop body: calls one element's function with r0 pointing at the element.
        MID3:
            Cycles += CPUTiming.FetchCycles(0x2034f20, 2, true) + CPUTiming.FetchCycles(0x2034f40, 2, true);
            Recomp.NoteBlock(ctx, 0x2034f3c);
            if (Cycles >= NextEvent) Recomp.HandleEvents(ctx, 0x2034f3c);
            uint __lhs_4 = ctx.R4;
            uint __rhs_4 = 0u;
            uint __result_4 = __lhs_4 + __rhs_4;
            ctx.N = (int)__result_4 < 0;
            ctx.Z = __result_4 == 0u;
            ctx.C = __result_4 < __lhs_4;
            ctx.V = (int)((__lhs_4 ^ __result_4) & (__rhs_4 ^ __result_4)) < 0;
            ctx.R0 = __result_4;
            // Two loads: the element's first word is an address, and the word stored there is the
            // function to call, so each element must start with such a pointer.
            ctx.R1 = Loads.Word(ctx.R0); // ldr r1, [r0]
            ctx.R1 = Loads.Word(ctx.R1); // ldr r1, [r1]
            uint __dest_7 = ctx.R1;
            ctx.R14 = 0x2034f45;
            // Bit 0 of the target picks Thumb or ARM timing; R14 is set to the odd address after
            // the call so the return lands in Thumb at MID4.
            Cycles += CPUTiming.JumpCycles(__dest_7, (__dest_7 & 1) != 0); // blx r1
            ctx.R14 = 0x2034f45;
            // LookupFunc maps the loaded address to a routine, which runs on the same context.
            Recomp.LookupFunc(__dest_7)(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2034f44)) return;
        MID4:
            Cycles += CPUTiming.FetchCycles(0x2034f40, 2, true);
            // Advances by the stride and counts one down; for stride 16 and count 3 the calls get
            // r0 = r7, r7+16 and r7+32, after which r5 reaches zero.
            ctx.R4 = ctx.R4 + ctx.R6;
            ctx.R5 = ctx.R5 - 1u;
        MID5:
            Cycles += CPUTiming.FetchCycles(0x2034f40, 2, true);
            // The count is tested before the first call, so a count of zero makes no calls.
            uint __lhs_6 = ctx.R5;
            ctx.Z = __lhs_6 == 0;
            if (!ctx.Z)
            {
                Cycles += CPUTiming.JumpCycles(0x2034f3c, true);
                goto MID3;
            }
            // After the walk, the same value from 0x219c0e8 goes to FUN_02026CE8 in r0.
            Cycles += CPUTiming.FetchCycles(0x2034f40, 3, true);
            uint __lhs_9 = ctx.R7;
            uint __rhs_9 = 0u;
            uint __result_9 = __lhs_9 + __rhs_9;
            ctx.N = (int)__result_9 < 0;
            ctx.Z = __result_9 == 0u;
            ctx.C = __result_9 < __lhs_9;
            ctx.V = (int)((__lhs_9 ^ __result_9) & (__rhs_9 ^ __result_9)) < 0;
            ctx.R0 = __result_9;
            Cycles += CPUTiming.JumpCycles(0x2026ce8, true);
            ctx.R14 = 0x2034f53;
            Recomp.PushActiveCall(0x2034f52);
            FUN_02026CE8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2034f52)) return;
        MID6:
            Cycles += CPUTiming.FetchCycles(0x2034f40, 3, true);
            Cycles += CPUTiming.ReadWordCycles(0x2034fc4);
            ctx.R0 = 0x219c0e8;
            ctx.R1 = 0u;
            // Clears the word at 0x219c0e8; it stays zero until MID16 stores the new value, and is
            // left zero if MID8 takes the early exit.
            Write32(ctx.R0, ctx.R1); // str r1, [r0]
        MID7:
            Cycles += CPUTiming.FetchCycles(0x2034f40, 4, true) + CPUTiming.FetchCycles(0x2034f60, 2, true);
            // r5 and r0 both point at the frame's first 16-byte block, r1 is 0, and r4 becomes 0,
            // with Z set and N clear from that move.
            ctx.R5 = ctx.R13;
            uint __lhs_11 = ctx.R5;
            uint __rhs_11 = 0u;
            uint __result_11 = __lhs_11 + __rhs_11;
            ctx.C = __result_11 < __lhs_11;
            ctx.V = (int)((__lhs_11 ^ __result_11) & (__rhs_11 ^ __result_11)) < 0;
            ctx.R0 = __result_11;
            ctx.R1 = 0x0;
            uint __result_12 = 0u;
            ctx.N = (int)__result_12 < 0;
            ctx.Z = __result_12 == 0u;
            ctx.R4 = __result_12;
            Cycles += CPUTiming.JumpCycles(0x2032dfc, true);
            ctx.R14 = 0x2034f65;
            Recomp.PushActiveCall(0x2034f64);
            FUN_02032DFC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2034f64)) return;
        MID8:
            Cycles += CPUTiming.FetchCycles(0x2034f60, 3, true);
            Cycles += CPUTiming.ReadWordCycles(0x2034fc8);
            ctx.R1 = 0x1000001;
            // A compare: only Z, C and V are updated, and N keeps its earlier value; a result of
            // exactly 0x1000001 skips every call below and goes to the epilogue.
            uint __lhs_16 = ctx.R0;
            uint __rhs_16 = ctx.R1;
            uint __result_16 = __lhs_16 - __rhs_16;
            ctx.Z = __result_16 == 0u;
            ctx.C = __lhs_16 >= __rhs_16;
            ctx.V = (int)((__lhs_16 ^ __rhs_16) & (__lhs_16 ^ __result_16)) < 0;
            if (ctx.Z)
            {
                Cycles += CPUTiming.JumpCycles(0x2034fbe, true);
                goto MID18;
            }
            // The frame block goes to FUN_02032CE4 in r0, with r1 taken from r4.
            Cycles += CPUTiming.FetchCycles(0x2034f60, 4, true);
            ctx.R0 = ctx.R5;
            uint __lhs_18 = ctx.R4;
            uint __rhs_18 = 0u;
            uint __result_18 = __lhs_18 + __rhs_18;
            ctx.N = (int)__result_18 < 0;
            ctx.Z = __result_18 == 0u;
            ctx.C = __result_18 < __lhs_18;
            ctx.V = (int)((__lhs_18 ^ __result_18) & (__rhs_18 ^ __result_18)) < 0;
            ctx.R1 = __result_18;
            Cycles += CPUTiming.JumpCycles(0x2032ce4, true);
            ctx.R14 = 0x2034f73;
            Recomp.PushActiveCall(0x2034f72);
            FUN_02032CE4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2034f72)) return;
        MID9:
            Cycles += CPUTiming.FetchCycles(0x2034f60, 5, true);
            ctx.R1 = ctx.R0;
            // FUN_0202DF4C receives the previous call's result in r1, the frame address at offset
            // 16 in r0, and r4 in r2.
            ctx.R0 = ctx.R13 + 16;
            uint __lhs_21 = ctx.R4;
            uint __rhs_21 = 0u;
            uint __result_21 = __lhs_21 + __rhs_21;
            ctx.N = (int)__result_21 < 0;
            ctx.Z = __result_21 == 0u;
            ctx.C = __result_21 < __lhs_21;
            ctx.V = (int)((__lhs_21 ^ __result_21) & (__rhs_21 ^ __result_21)) < 0;
            ctx.R2 = __result_21;
            Cycles += CPUTiming.JumpCycles(0x202df4c, true);
            ctx.R14 = 0x2034f7d;
            Recomp.PushActiveCall(0x2034f7c);
            FUN_0202DF4C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2034f7c)) return;
        MID10:
            Cycles += CPUTiming.FetchCycles(0x2034f60, 2, true) + CPUTiming.FetchCycles(0x2034f80, 2, true);
            Cycles += CPUTiming.ReadWordCycles(0x2034fcc);
            // FUN_0200FDE0 gets the frame address at offset 20 in r0 and 0x20fbb55 in r1; the same
            // offset-20 address is passed to FUN_0206F238 at MID16.
            ctx.R1 = 0x20fbb55;
            ctx.R0 = ctx.R13 + 20;
            Cycles += CPUTiming.JumpCycles(0x200fde0, true);
            ctx.R14 = 0x2034f85;
            Recomp.PushActiveCall(0x2034f84);
            FUN_0200FDE0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2034f84)) return;
        MID11:
            Cycles += CPUTiming.FetchCycles(0x2034f80, 3, true);
            Cycles += CPUTiming.ReadWordCycles(0x2034fd0);
            // FUN_0202D3B8 is called with only r0 set here, to 0x20fbb5a.
            ctx.R0 = 0x20fbb5a;
            Cycles += CPUTiming.JumpCycles(0x202d3b8, true);
            ctx.R14 = 0x2034f8b;
            Recomp.PushActiveCall(0x2034f8a);
            FUN_0202D3B8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2034f8a)) return;
        MID12:
            Cycles += CPUTiming.FetchCycles(0x2034f80, 4, true);
            // r4 was set to 0 at MID7 and is raised by 200 here before being passed in r0, so if
            // r4 is unchanged the argument is 200.
            ctx.R4 = ctx.R4 + 200;
            uint __lhs_26 = ctx.R4;
            uint __rhs_26 = 0u;
            uint __result_26 = __lhs_26 + __rhs_26;
            ctx.N = (int)__result_26 < 0;
            ctx.Z = __result_26 == 0u;
            ctx.C = __result_26 < __lhs_26;
            ctx.V = (int)((__lhs_26 ^ __result_26) & (__rhs_26 ^ __result_26)) < 0;
            ctx.R0 = __result_26;
            Cycles += CPUTiming.JumpCycles(0x2026998, true);
            ctx.R14 = 0x2034f93;
            Recomp.PushActiveCall(0x2034f92);
            FUN_02026998(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2034f92)) return;
        MID13:
            Cycles += CPUTiming.FetchCycles(0x2034f80, 3, true);
            uint __lhs_29 = ctx.R0;
            uint __rhs_29 = 0u;
            uint __result_29 = __lhs_29 + __rhs_29;
            ctx.N = (int)__result_29 < 0;
            ctx.Z = __result_29 == 0u;
            ctx.C = __result_29 < __lhs_29;
            ctx.V = (int)((__lhs_29 ^ __result_29) & (__rhs_29 ^ __result_29)) < 0;
            // FUN_02026998's result is kept in r4 and also passed to FUN_02026E04, whose returned
            // address receives two words.
            ctx.R4 = __result_29;
            Cycles += CPUTiming.JumpCycles(0x2026e04, true);
            ctx.R14 = 0x2034f99;
            Recomp.PushActiveCall(0x2034f98);
            FUN_02026E04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2034f98)) return;
        MID14:
            Cycles += CPUTiming.FetchCycles(0x2034f80, 4, true) + CPUTiming.FetchCycles(0x2034fa0, 2, true);
            // Writes 200 and 1 to the two words the loop above read as stride and count, so the
            // new value describes one element of 200 bytes.
            ctx.R1 = 200;
            Write32(ctx.R0, ctx.R1); // str r1, [r0]
            ctx.R1 = 1;
            Write32(ctx.R0 + 4, ctx.R1); // str r1, [r0, #4]
            uint __lhs_32 = ctx.R4;
            ctx.Z = __lhs_32 == 0;
            // A zero result from FUN_02026998 skips FUN_0206F19C, so zero is what MID16 stores.
            if (ctx.Z)
            {
                Cycles += CPUTiming.JumpCycles(0x2034fac, true);
                goto MID16;
            }
            Cycles += CPUTiming.FetchCycles(0x2034fa0, 3, true);
            uint __lhs_34 = ctx.R4;
            uint __rhs_34 = 0u;
            uint __result_34 = __lhs_34 + __rhs_34;
            ctx.N = (int)__result_34 < 0;
            ctx.Z = __result_34 == 0u;
            ctx.C = __result_34 < __lhs_34;
            ctx.V = (int)((__lhs_34 ^ __result_34) & (__rhs_34 ^ __result_34)) < 0;
            ctx.R0 = __result_34;
            Cycles += CPUTiming.JumpCycles(0x206f19c, true);
            ctx.R14 = 0x2034fab;
            Recomp.PushActiveCall(0x2034faa);
            FUN_0206F19C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2034faa)) return;
        MID15:
            Cycles += CPUTiming.FetchCycles(0x2034fa0, 1, true);
            // Otherwise FUN_0206F19C's result replaces r4 and is the value stored.
            ctx.R4 = ctx.R0;
        MID16:
            Cycles += CPUTiming.FetchCycles(0x2034fa0, 7, true);
            Cycles += CPUTiming.ReadWordCycles(0x2034fc4);
            ctx.R0 = 0x219c0e8;
            ctx.R1 = ctx.R13 + 20;
            // Stores r4 at 0x219c0e8 before FUN_0206F238 runs, with r0 = r4, r1 = frame offset 20
            // and r2 = 1.
            Write32(ctx.R0, ctx.R4); // str r4, [r0]
            uint __lhs_37 = ctx.R4;
            uint __rhs_37 = 0u;
            uint __result_37 = __lhs_37 + __rhs_37;
            ctx.C = __result_37 < __lhs_37;
            ctx.V = (int)((__lhs_37 ^ __result_37) & (__rhs_37 ^ __result_37)) < 0;
            ctx.R0 = __result_37;
            uint __result_38 = 1u;
            ctx.N = (int)__result_38 < 0;
            ctx.Z = __result_38 == 0u;
            ctx.R2 = __result_38;
            Cycles += CPUTiming.JumpCycles(0x206f238, true);
            ctx.R14 = 0x2034fbb;
            Recomp.PushActiveCall(0x2034fba);
            FUN_0206F238(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2034fba)) return;
        MID17:
            Cycles += CPUTiming.FetchCycles(0x2034fa0, 2, true);
            Cycles += CPUTiming.JumpCycles(0x202d400, true);
            ctx.R14 = 0x2034fbf;
            Recomp.PushActiveCall(0x2034fbe);
            // No argument registers are set here, so FUN_0202D400 sees whatever FUN_0206F238 left
            // in them.
            FUN_0202D400(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2034fbe)) return;
        MID18:
            Cycles += 1 + CPUTiming.FetchCycles(0x2034fa0, 1, true) + CPUTiming.FetchCycles(0x2034fc0, 2, true);
            // Every path returns 0 in r0, with Z set and N clear.
            uint __result_40 = 0u;
            ctx.N = (int)__result_40 < 0;
            ctx.Z = __result_40 == 0u;
            ctx.R0 = __result_40;
            // Releases the 84-byte locals, then reads back r4–r7 and the return address from the
            // five saved words, leaving SP at its entry value.
            ctx.R13 = ctx.R13 + 84;
            uint __oldSp = ctx.R13;
            uint __popSp = __oldSp;
            ctx.R4 = Read32(__popSp);
            ctx.R5 = Read32(__popSp + 4);
            ctx.R6 = Read32(__popSp + 8);
            ctx.R7 = Read32(__popSp + 12);
            // The return address is held in a local; R14 is not reloaded.
            uint __result_43 = Read32(__popSp + 16);
            Cycles -= CPUTiming.SequentialSaving(__popSp, 5, false);
            ctx.R13 = __oldSp + 20;
            Cycles += CPUTiming.JumpCycles(__result_43, (__result_43 & 1) != 0);
            uint __provided_44 = __result_43 & ~1u;
            // A return address equal to the entry LR is the normal return and only sets the Thumb
            // bit before leaving.
            if (__provided_44 == __activeImg) goto RETURNED;
            // If the popped address is one of these six branch targets, execution continues at
            // that label instead of leaving.
            switch (__provided_44)
            {
            case 0x2034f3c: goto MID3;
            case 0x2034f44: goto MID4;
            case 0x2034f48: goto MID5;
            case 0x2034f58: goto MID7;
            case 0x2034fac: goto MID16;
            case 0x2034fbe: goto MID18;
            }
            // Any other address from 0x2034f16 to 0x2034fd3 lies inside this method with no label,
            // so it throws; the unsigned subtraction makes lower addresses wrap, so 0x2034f14
            // gives 0xFFFFFFFE and does not throw.
            if (__provided_44 - 0x2034f16 < 190u) throw Recomp.JumpError("FUN_02034F14", 0x2034fc2, __result_43);
            // Addresses outside that range go to IndirectJump, then to TailJump with R14 as it was
            // before that jump and the entry return address.
            uint __savedLr_44 = ctx.R14;
            Recomp.IndirectJump(ctx, __result_43);
            Recomp.TailJump(ctx, __savedLr_44, __activeImg);
        // Bit 5 of the CPSR, the Thumb state, is set from bit 0 of the return address.
        RETURNED:
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (__result_43 & 1u) << 5, 255);
        }
    }
}
