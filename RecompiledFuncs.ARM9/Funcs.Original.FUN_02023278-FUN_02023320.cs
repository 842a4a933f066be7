/*
 * Runs three guest Thumb routines against the register file in ctx. It charges fetches, loads and
 * jumps to Scheduler.Cycles and lets Recomp.HandleEvents run whenever the count reaches
 * Scheduler.NextEvent. FUN_02023278 walks a list whose head word sits at 0x021FBF80 + 0x14, linked
 * through word +0x14 of each node. It looks for a node whose FUN_0202E084 result on node+0x18
 * equals the word at the caller's r0; a match has a table function called on it, otherwise a node
 * is obtained through FUN_02026998 and FUN_02022808, unlinked by FUN_02023320 and appended at the
 * tail. FUN_02023318 adds one to the word at r0+4, and each routine sets the CPSR Thumb bit from
 * bit 0 of the address it returns through.
 */
using System;
using System.Runtime;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern;
using NTRModern.ARM9;
using static NTRModern.ARM9.Memory;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Returns in r0 the node matching the key word at r0, or a newly appended one when none
        /// matches; the caller's r1 is only carried in r7 to FUN_02022808. r3 to r7 come back from
        /// the six-word frame pushed on entry.
        /// </summary>
        public static void FUN_02023278(RecompContext ctx)
        {
            Recomp.NoteEntry(0x02023278);
            // savedMode is the caller's return address with the Thumb bit cleared; a popped return
            // address equal to it is an ordinary return.
            var savedMode = ctx.R14 & ~1u;
            // After an unwind, a pending resume address selects the label to re-enter at, so
            // execution continues after the interrupted call or branch instead of rerunning the
            // prologue and pushing a second frame.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x02023286)) goto L_02023286;
                if (Recomp.TakePendingResume(0x02023288)) goto L_02023288;
                if (Recomp.TakePendingResume(0x02023294)) goto L_02023294;
                if (Recomp.TakePendingResume(0x0202329e)) goto L_0202329e;
                if (Recomp.TakePendingResume(0x020232a0)) goto L_020232a0;
                if (Recomp.TakePendingResume(0x020232a4)) goto L_020232a4;
                if (Recomp.TakePendingResume(0x020232b0)) goto L_020232b0;
                if (Recomp.TakePendingResume(0x020232b2)) goto L_020232b2;
                if (Recomp.TakePendingResume(0x020232ba)) goto L_020232ba;
                if (Recomp.TakePendingResume(0x020232c0)) goto L_020232c0;
                if (Recomp.TakePendingResume(0x020232d4)) goto L_020232d4;
                if (Recomp.TakePendingResume(0x020232d6)) goto L_020232d6;
                if (Recomp.TakePendingResume(0x020232de)) goto L_020232de;
                if (Recomp.TakePendingResume(0x020232f8)) goto L_020232f8;
                if (Recomp.TakePendingResume(0x02023302)) goto L_02023302;
                if (Recomp.TakePendingResume(0x0202330a)) goto L_0202330a;
            }
            // The entry block's fetch cost is charged in two calls, split at the 0x02023280
            // boundary.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02023260, 4, true);
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02023280, 3, true);
            Recomp.NoteBlock(ctx, 0x02023278);
            // Events are serviced at block starts, once the running cycle count has reached the
            // next scheduled event.
            if(Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02023278);
            // push {r3, r4, r5, r6, r7, r14} 
            var tmp = (ctx.R13);
            // Words are stored upward from sp-24, r3 lowest and r14 at sp-4, the same layout the
            // pop at the exit reads back.
            var tmp2 = tmp - 24;
            Write32(tmp2, ctx.R3);
            Write32(tmp2 + 4, ctx.R4);
            Write32(tmp2 + 8, ctx.R5);
            Write32(tmp2 + 12, ctx.R6);
            Write32(tmp2 + 16, ctx.R7);
            Write32(tmp2 + 20, ctx.R14);
            // The six stores are charged as one sequential burst by taking off what
            // CPUTiming.SequentialSaving reports for them.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp2, 6, true);
            // sp is lowered only after all six writes, matching a full-descending push.
            ctx.R13 = tmp - 24;
            // mov r6, r0 
            ctx.R6 = (ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02023310);
            // ldr r0, =0x021FBF80 
            ctx.R0 = 34739520;
            // mov r7, r1 
            ctx.R7 = (ctx.R1);
            // ldr r5, [r0, #0x14] 
            ctx.R5 = (Loads.Word((ctx.R0 + 20)));
            // movs r4, #0x1 
            ctx.R4 = (1);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02023288, true);
            goto L_02023288;
    // Loop step, reached only after a mismatch: advance to the next node through its +0x14 word.
    L_02023286:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02023280, 1, true);
            Recomp.NoteBlock(ctx, 0x02023286);
            if(Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02023286);
            // ldr r5, [r5, #0x14] 
            ctx.R5 = (Loads.Word((ctx.R5 + 20)));
    L_02023288:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02023280, 2, true);
            // A zero node pointer ends the walk with no match and sends control to 0x020232a4 with
            // r5 still zero.
            uint tmp3 = ctx.R5;
            ctx.Z = tmp3 == 0;
            // beq 0x020232a4 
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020232a4, true);
                goto L_020232a4;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02023280, 4, true);
            // mov r0, r5 
            ctx.R0 = (ctx.R5);
            // add r0, #0x18 
            var tmp4 = ctx.R0;
            var tmp5 = 24u;
            // r0 becomes node+0x18, the argument to FUN_0202E084, whose r0 result is compared with
            // the key.
            var tmp6 = (uint)(tmp4 + tmp5);
            ctx.N = ((int)(tmp6) < 0);
            ctx.Z = (tmp6 == 0);
            ctx.C = (tmp6 < tmp4);
            ctx.V = ((((tmp4 ^ tmp6) & (tmp5 ^ tmp6))) >> 31) != 0;
            ctx.R0 = tmp6;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202e084, true);
            // The return address has bit 0 set to mark Thumb state, while PushActiveCall and
            // TryResumeAt use the even address of the label that follows.
            ctx.R14 = 0x02023295;
            Recomp.PushActiveCall(0x02023294);
            Funcs.FUN_0202E084(ctx);
            Recomp.PopActiveCall();
            // If an unwind is under way and this call site cannot resume it, the function returns
            // at once without popping its frame.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02023294)) return;
    L_02023294:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02023280, 3, true);
            // ldr r1, [r6] 
            ctx.R1 = (Loads.Word(ctx.R6));
            // Only Z is computed, as only the bne reads it: a result equal to the word at r6 gives
            // r0 = 1, anything else r0 = 0.
            var tmp7 = (uint)(ctx.R1 - ctx.R0);
            ctx.Z = tmp7 == 0;
            // cmp r1, r0 
            // bne 0x0202329e 
            if (!(ctx.Z)) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202329e, true);
                goto L_0202329e;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02023280, 2, true);
            // mov r0, r4 
            ctx.R0 = (ctx.R4);
            // b 0x020232a0 
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020232a0, true);
            goto L_020232a0;
    L_0202329e:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02023280, 1, true);
            // mov r0, #0x0 
            ctx.R0 = (0);
    L_020232a0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020232a0, 2, true);
            // cmp r0, #0x0 
            var tmp8 = ctx.R0;
            // Loop back while r0 is zero, for example a node whose result differs from the key
            // passes through 0x0202329e with r0 = 0 and returns to 0x02023286 for the next node.
            ctx.Z = tmp8 == 0;
            // beq 0x02023286 
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02023286, true);
                goto L_02023286;
            }
    L_020232a4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020232a0, 2, true);
            // cmp r5, #0x0 
            var tmp9 = ctx.R5;
            var tmp9a = 0u;
            var tmpa = (uint)(tmp9 - tmp9a);
            ctx.Z = tmpa == 0;
            // Comparing with zero always leaves C set and V clear, so only Z decides whether the
            // walk ran off the list and creation is needed.
            ctx.C = tmp9 >= tmp9a;
            ctx.V = (((((tmp9 ^ tmp9a) & (tmp9 ^ tmpa))) >> 31) != 0);
            // beq 0x020232b2 
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020232b2, true);
                goto L_020232b2;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020232a0, 4, true);
            // add r0, r5, #0x0 
            var tmpb = ctx.R5;
            var tmpc = 0u;
            // Adding zero copies r5 into r0 and always leaves C and V clear.
            var tmpd = (uint)(tmpb + tmpc);
            ctx.N = ((int)(tmpd) < 0);
            ctx.Z = (tmpd == 0);
            ctx.C = (tmpd < tmpb);
            ctx.V = ((((tmpb ^ tmpd) & (tmpc ^ tmpd))) >> 31) != 0;
            ctx.R0 = (tmpd);
            // ldr r1, [r0] 
            ctx.R1 = (Loads.Word(ctx.R0));
            // ldr r1, [r1, #0x8] 
            ctx.R1 = (Loads.Word((ctx.R1 + 8)));
            var target1 = ctx.R1;
            // mov r14, r15 
            ctx.R14 = 0x020232b1;
            // Bit 0 of the loaded pointer is passed as the Thumb flag for the jump cost.
            Scheduler.Cycles += CPUTiming.JumpCycles(target1, (((target1) & 1u) != 0));
            // mov r14, r15 
            ctx.R14 = 0x020232b1;
            // bx r1 
            Recomp.LookupFunc(target1)(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020232b0)) return;
    L_020232b0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020232a0, 1, true);
            // After the table call the found node, still in r5, is returned by the shared exit;
            // the call's r0 result is dropped.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202330a, true);
            goto L_0202330a;
    // Creation path, entered only when no node matched; r4 keeps 236 so it can be stored after the
    // next two calls.
    L_020232b2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020232a0, 4, true);
            // mov r4, #0xec 
            ctx.R4 = (236);
            // mov r0, r4 
            var tmpe0 = 236u;
            // mov sets only N and Z, and 236 leaves both clear.
            ctx.N = ((int)(tmpe0) < 0);
            ctx.Z = (tmpe0 == 0);
            ctx.R0 = (tmpe0);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02026998, true);
            ctx.R14 = 0x020232bb;
            Recomp.PushActiveCall(0x020232ba);
            Funcs.FUN_02026998(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020232ba)) return;
    L_020232ba:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020232a0, 3, true);
            // add r5, r0, #0x0 
            uint tmpe = ctx.R0;
            uint tmpf = 0u;
            uint tmp10 = (uint)(tmpe + tmpf);
            ctx.N = ((int)(tmp10) < 0);
            ctx.Z = (tmp10 == 0);
            ctx.C = (tmp10 < tmpe);
            ctx.V = ((((tmpe ^ tmp10) & (tmpf ^ tmp10))) >> 31) != 0;
            // r5 keeps FUN_02026998's result, while r0 still holds the same value as the argument
            // to FUN_02026E04.
            ctx.R5 = (tmp10);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02026e04, true);
            ctx.R14 = 0x020232c1;
            Recomp.PushActiveCall(0x020232c0);
            Funcs.FUN_02026E04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020232c0)) return;
    L_020232c0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020232c0, 5, true);
            // Stores 236 and 1 as the first two words at the address FUN_02026E04 returned in r0.
            ctx.R1 = (1);
            Write32(ctx.R0, ctx.R4);
            Write32(ctx.R0 + 4, ctx.R1);
            // cmp r5, #0x0 
            var tmp11 = ctx.R5;
            // If FUN_02026998 gave zero, FUN_02022808 is skipped and r5 stays zero.
            ctx.Z = tmp11 == 0;
            // beq 0x020232d6 
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020232d6, true);
                goto L_020232d6;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020232c0, 5, true);
            // mov r0, r5 
            ctx.R0 = (ctx.R5);
            // mov r1, r6 
            ctx.R1 = (ctx.R6);
            // add r2, r7, #0x0 
            var tmp12 = ctx.R7;
            var tmp13 = 0u;
            var tmp14 = (uint)(tmp12 + tmp13);
            ctx.N = ((int)(tmp14) < 0);
            ctx.Z = (tmp14 == 0);
            ctx.C = (tmp14 < tmp12);
            ctx.V = ((((tmp12 ^ tmp14) & (tmp13 ^ tmp14))) >> 31) != 0;
            // FUN_02022808 receives the FUN_02026998 result, the key pointer and the caller's
            // original r1, and its r0 result replaces r5 as the node.
            ctx.R2 = (tmp14);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02022808, true);
            ctx.R14 = 0x020232d5;
            Recomp.PushActiveCall(0x020232d4);
            Funcs.FUN_02022808(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020232d4)) return;
    L_020232d4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020232c0, 1, true);
            ctx.R5 = (ctx.R0);
    L_020232d6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020232c0, 4, true);
            // r0 = node+8, the link block handed to FUN_02023320, which takes it out of any list
            // it names before the append below.
            ctx.R0 = (ctx.R5);
            uint tmp15 = ctx.R0;
            uint tmp16 = 8u;
            uint tmp17 = (uint)(tmp15 + tmp16);
            ctx.N = ((int)(tmp17) < 0);
            ctx.Z = (tmp17 == 0);
            ctx.C = (tmp17 < tmp15);
            ctx.V = ((((tmp15 ^ tmp17) & (tmp16 ^ tmp17))) >> 31) != 0;
            ctx.R0 = (tmp17);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02023320, true);
            ctx.R14 = 0x020232df;
            Recomp.PushActiveCall(0x020232de);
            Funcs.FUN_02023320(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020232de)) return;
    L_020232de:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020232c0, 1, true);
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020232e0, 5, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02023314);
            // ldr r0, =0x021FBF90 
            ctx.R0 = 34739536;
            // Node word +0xc, which is word 4 of its link block, is set to 0x021FBF90 = 0x021FBF80
            // + 0x10; from there +4 is the head at 0x021FBF94, +8 the tail at 0x021FBF98 and +0xc
            // the count at 0x021FBF9C.
            Write32((ctx.R5 + 12), ctx.R0);
            // Each literal load is charged separately, even when the same pool word at 0x02023310
            // is read again.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02023310);
            // ldr r0, =0x021FBF80 
            ctx.R0 = 34739520;
            // ldr r1, [r0, #0x18] 
            ctx.R1 = (Loads.Word((ctx.R0 + 24)));
            // cmp r1, #0x0 
            var tmp18 = ctx.R1;
            // A zero tail word means an empty list, handled at 0x020232f8.
            ctx.Z = tmp18 == 0;
            // beq 0x020232f8 
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020232f8, true);
            } else {
                // Append after the existing tail: the old tail's +0x14 points to the node, the
                // node's +0x10 to the old tail, its +0x14 is cleared, and the tail word moves to
                // the node.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020232e0, 7, true);
                // str r5, [r1, #0x14] 
                Write32((ctx.R1 + 20), ctx.R5);
                // ldr r1, [r0, #0x18] 
                ctx.R1 = (Loads.Word((ctx.R0 + 24)));
                // str r1, [r5, #0x10] 
                Write32((ctx.R5 + 16), ctx.R1);
                ctx.R1 = (0);
                // str r1, [r5, #0x14] 
                Write32((ctx.R5 + 20), ctx.R1);
                // str r5, [r0, #0x18] 
                Write32((ctx.R0 + 24), ctx.R5);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02023302, true);
                goto L_02023302;
            }
    // Empty list: the node becomes both head and tail, with its +0x10 and +0x14 links cleared.
    L_020232f8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020232e0, 4, true);
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02023300, 1, true);
            // str r5, [r0, #0x18] 
            Write32((ctx.R0 + 24), ctx.R5);
            // str r5, [r0, #0x14] 
            Write32((ctx.R0 + 20), ctx.R5);
            // mov r0, #0x0 
            ctx.R0 = (0);
            // str r0, [r5, #0x14] 
            Write32((ctx.R5 + 20), ctx.R0);
            // str r0, [r5, #0x10] 
            Write32((ctx.R5 + 16), ctx.R0);
    L_02023302:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02023300, 4, true);
            // Both append paths meet here to raise the count word at 0x021FBF9C by one; this add
            // sets no flags, and 0xFFFFFFFF wraps to 0.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02023310);
            // ldr r0, =0x021FBF80 
            ctx.R0 = 34739520;
            // ldr r1, [r0, #0x1c] 
            ctx.R1 = (Loads.Word((ctx.R0 + 28)));
            // add r1, r1, #0x1 
            ctx.R1 = (ctx.R1 + 1);
            Write32((ctx.R0 + 28), ctx.R1);
    // Shared exit for the found and created cases, returning r5 in r0.
    L_0202330a:
            uint tmp25;
            do
            {
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02023300, 2, true);
            uint tmp20 = ctx.R5;
            uint tmp21 = 0u;
            // Adding zero sets N and Z from r5 and always leaves C and V clear.
            uint tmp22 = (uint)(tmp20 + tmp21);
            ctx.N = ((int)(tmp22) < 0);
            ctx.Z = (tmp22 == 0);
            ctx.C = (tmp22 < tmp20);
            ctx.V = ((((tmp20 ^ tmp22) & (tmp21 ^ tmp22))) >> 31) != 0;
            // mov r0, r5 
            ctx.R0 = (tmp22);
            // pop {r3, r4, r5, r6, r7, r15} 
            var tmp23 = (ctx.R13);
            var tmp24 = tmp23;
            // The six words come back in push order, the sixth being the return address, and sp
            // rises by 24.
            ctx.R3 = Read32(tmp24);
            ctx.R4 = Read32(tmp24 + 4);
            ctx.R5 = Read32(tmp24 + 8);
            ctx.R6 = Read32(tmp24 + 12);
            ctx.R7 = Read32(tmp24 + 16);
            tmp25 = Read32(tmp24 + 20);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp24, 6, false);
            ctx.R13 = tmp23 + 24;
            Scheduler.Cycles += CPUTiming.JumpCycles(tmp25, ((tmp25 & 1u) != 0));
            // A popped address equal to savedMode, bit 0 ignored, is an ordinary return to the
            // caller.
            if((tmp25 & ~1u) == savedMode) goto RETURN_0202330c;
            uint target26 = (tmp25 & ~1u);
            // Any other target that matches one of this routine's labels continues there directly.
            switch(target26)
            {
            case 0x02023286: goto L_02023286;
            case 0x02023288: goto L_02023288;
            case 0x0202329e: goto L_0202329e;
            case 0x020232a0: goto L_020232a0;
            case 0x020232a4: goto L_020232a4;
            case 0x020232b0: goto L_020232b0;
            case 0x020232b2: goto L_020232b2;
            case 0x020232d6: goto L_020232d6;
            case 0x020232f8: goto L_020232f8;
            case 0x02023302: goto L_02023302;
            case 0x0202330a: goto L_0202330a;
            default:
            // The unsigned subtraction makes one compare cover 0x0202327a to 0x02023317; an
            // address there without a label, such as 0x02023290 (0x16 < 158), raises JumpError,
            // while addresses below 0x0202327a wrap to large values and fail the test.
            if(target26 - 0x0202327au < 158) throw Recomp.JumpError("FUN_02023278", 0x0202330c, tmp25);
            uint tmp26 = ctx.R14;
            // Targets outside run through Recomp.IndirectJump, then TailJump gets r14 as it was
            // before that jump together with savedMode.
            Recomp.IndirectJump(ctx, tmp25);
            Recomp.TailJump(ctx, tmp26, savedMode);
            goto RETURN_0202330c;
            }
            }
            while(false);
    RETURN_0202330c:;
            // CPSR bit 5 (the Thumb state bit) is set from bit 0 of the popped return
            // address. It is cleared by the 0xFFFFFFDF mask first.
            ctx.WriteCPSR((uint)(
                (ctx.CPSR & 0xFFFFFFDF) | 
                ((tmp25 & 1u) << 5)
            ), 0xFF);
        }
        /// <summary>
        /// Adds one to the word at r0+4 and returns with r0 unchanged and r1 holding the new value.
        /// The add sets all four flags: 0xFFFFFFFF becomes 0 with Z and C set, and 0x7FFFFFFF
        /// becomes 0x80000000 with N and V set.
        /// </summary>
        public static void FUN_02023318(RecompContext ctx)
        {
            Recomp.NoteEntry(0x02023318);
            var savedMode = ctx.R14 & ~1u;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02023300, 4, true);
            Recomp.NoteBlock(ctx, 0x02023318);
            if(Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02023318);
            // ldr r1, [r0, #0x4] 
            ctx.R1 = (Loads.Word((ctx.R0 + 4)));
            // add r1, r1, #0x1 
            var tmp27 = ctx.R1;
            var tmp28 = 1u;
            var tmp29 = (uint)(tmp27 + tmp28);
            ctx.N = ((int)(tmp29) < 0);
            ctx.Z = (tmp29 == 0);
            ctx.C = (tmp29 < tmp27);
            ctx.V = ((((tmp27 ^ tmp29) & (tmp28 ^ tmp29))) >> 31) != 0;
            ctx.R1 = (tmp29);
            // str r1, [r0, #0x4] 
            Write32((ctx.R0 + 4), ctx.R1);
            uint tmp30 = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(tmp30, (((tmp30) & 1u) != 0));
            // No frame is pushed, so the return goes through r14 as it was on entry.
            if((tmp30 & ~1u) == savedMode) goto RETURN_0202331e;
            uint target31 = (tmp30 & ~1u);
            switch(target31)
            {
            default:
            // 0x0202331a to 0x0202331f is this routine's range and it has no labels, so any return
            // target there raises JumpError.
            if(target31 - 0x0202331au < 6) throw Recomp.JumpError("FUN_02023318", 0x0202331e, tmp30);
            uint tmp32 = ctx.R14;
            Recomp.IndirectJump(ctx, tmp30);
            Recomp.TailJump(ctx, tmp32, savedMode);
            goto RETURN_0202331e;
            }
    RETURN_0202331e:;
            // Here the Thumb bit comes from r14, the address this routine returned through.
            ctx.WriteCPSR((uint)(
                (ctx.CPSR & 0xFFFFFFDF) | 
                ((ctx.R14 & 1u) << 5)
            ), 0xFF);
        }
        /// <summary>
        /// Treats r0 as a link block: +4 owner, +8 previous node, +0xc next node, with neighbours
        /// given as node addresses whose own previous and next words sit at +0x10 and +0x14. It
        /// unlinks the block, lowers the owner's count at owner+0xc, and zeroes the three link
        /// words; word 0 is not touched.
        /// </summary>
        public static void FUN_02023320(RecompContext ctx)
        {
            Recomp.NoteEntry(0x02023320);
            var savedMode = ctx.R14 & ~1u;
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x02023338)) goto L_02023338;
                if (Recomp.TakePendingResume(0x0202334a)) goto L_0202334a;
                if (Recomp.TakePendingResume(0x02023356)) goto L_02023356;
                if (Recomp.TakePendingResume(0x02023368)) goto L_02023368;
                if (Recomp.TakePendingResume(0x02023370)) goto L_02023370;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02023320, 3, true);
            Recomp.NoteBlock(ctx, 0x02023320);
            if(Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02023320);
            // ldr r2, [r0, #0x4] 
            ctx.R2 = (Loads.Word((ctx.R0 + 4)));
            var tmp33 = ctx.R2;
            var tmp34 = 0u;
            var tmp35 = (uint)(tmp33 - tmp34);
            ctx.Z = tmp35 == 0;
            ctx.N = ((int)(tmp35) < 0);
            ctx.C = tmp33 >= tmp34;
            ctx.V = (((((tmp33 ^ tmp34) & (tmp33 ^ tmp35))) >> 31) != 0);
            // cmp r2, #0x0 
            // beq 0x02023370 
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02023370, true);
                goto L_02023370;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02023320, 6, true);
            // ldr r1, [r2, #0xc] 
            ctx.R1 = (Loads.Word((ctx.R2 + 12)));
            // sub r1, r1, #0x1 
            ctx.R1 = (ctx.R1 - 1);
            // str r1, [r2, #0xc] 
            Write32((ctx.R2 + 12), ctx.R1);
            // ldr r2, [r0, #0x8] 
            ctx.R2 = (Loads.Word((ctx.R0 + 8)));
            // cmp r2, #0x0 
            var tmp36 = ctx.R2;
            ctx.Z = tmp36 == 0;
            // beq 0x02023338 
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02023338, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02023320, 3, true);
                // ldr r1, [r0, #0xc] 
                ctx.R1 = (Loads.Word((ctx.R0 + 12)));
                // str r1, [r2, #0x14] 
                Write32((ctx.R2 + 20), ctx.R1);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202334a, true);
                goto L_0202334a;
            }
    // No previous node, so this block was the head: the owner's head word at +4 takes the next
    // node, and a nonzero new head gets its +0x10 previous word cleared.
    L_02023338:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02023320, 4, true);
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02023340, 3, true);
            // ldr r2, [r0, #0xc] 
            ctx.R2 = (Loads.Word((ctx.R0 + 12)));
            // ldr r1, [r0, #0x4] 
            ctx.R1 = (Loads.Word((ctx.R0 + 4)));
            // str r2, [r1, #0x4] 
            Write32((ctx.R1 + 4), ctx.R2);
            // ldr r1, [r0, #0x4] 
            ctx.R1 = (Loads.Word((ctx.R0 + 4)));
            // ldr r2, [r1, #0x4] 
            ctx.R2 = (Loads.Word((ctx.R1 + 4)));
            // cmp r2, #0x0 
            var tmp37 = ctx.R2;
            ctx.Z = tmp37 == 0;
            // beq 0x0202334a 
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202334a, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02023340, 2, true);
                // mov r1, #0x0 
                ctx.R1 = (0);
                // str r1, [r2, #0x10] 
                Write32((ctx.R2 + 16), ctx.R1);
            }
    L_0202334a:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02023340, 3, true);
            // ldr r2, [r0, #0xc] 
            ctx.R2 = (Loads.Word((ctx.R0 + 12)));
            // cmp r2, #0x0 
            var tmp38 = ctx.R2;
            var tmp38a = 0u;
            var tmp38b = (uint)(tmp38 - tmp38a);
            ctx.Z = tmp38b == 0;
            ctx.C = tmp38 >= tmp38a;
            ctx.V = (((((tmp38 ^ tmp38a) & (tmp38 ^ tmp38b))) >> 31) != 0);
            // beq 0x02023356 
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02023356, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02023340, 3, true);
                // ldr r1, [r0, #0x8] 
                ctx.R1 = (Loads.Word((ctx.R0 + 8)));
                // str r1, [r2, #0x10] 
                Write32((ctx.R2 + 16), ctx.R1);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02023368, true);
                goto L_02023368;
            }
    // No next node: the owner's tail word at +8 takes the previous node, and a nonzero new tail
    // gets its +0x14 next word cleared. For a lone node both sides take the empty paths, so head
    // and tail become 0.
    L_02023356:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02023340, 5, true);
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02023360, 2, true);
            // ldr r2, [r0, #0x8] 
            ctx.R2 = (Loads.Word((ctx.R0 + 8)));
            // ldr r1, [r0, #0x4] 
            ctx.R1 = (Loads.Word((ctx.R0 + 4)));
            // str r2, [r1, #0x8] 
            Write32((ctx.R1 + 8), ctx.R2);
            // ldr r1, [r0, #0x4] 
            ctx.R1 = (Loads.Word((ctx.R0 + 4)));
            // ldr r2, [r1, #0x8] 
            ctx.R2 = (Loads.Word((ctx.R1 + 8)));
            // cmp r2, #0x0 
            var tmp39 = ctx.R2;
            var tmp3a = 0u;
            var tmp3b = (uint)(tmp39 - tmp3a);
            ctx.Z = tmp3b == 0;
            ctx.C = tmp39 >= tmp3a;
            ctx.V = (((((tmp39 ^ tmp3a) & (tmp39 ^ tmp3b))) >> 31) != 0);
            // beq 0x02023368 
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02023368, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02023360, 2, true);
                // mov r1, #0x0 
                ctx.R1 = (0);
                // str r1, [r2, #0x14] 
                Write32((ctx.R2 + 20), ctx.R1);
            }
    L_02023368:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02023360, 4, true);
            // The owner, previous and next words are zeroed, so a later call on the same block
            // finds no owner and returns early.
            ctx.R1 = 0u;
            ctx.N = ((int)(ctx.R1) < 0);
            ctx.Z = (ctx.R1 == 0);
            // mov r1, #0x0 
            // str r1, [r0, #0x4] 
            Write32((ctx.R0 + 4), ctx.R1);
            // str r1, [r0, #0x8] 
            Write32((ctx.R0 + 8), ctx.R1);
            // str r1, [r0, #0xc] 
            Write32((ctx.R0 + 12), ctx.R1);
    L_02023370:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02023360, 1, true);
            // No frame is pushed, so the return goes through r14 as it was on entry.
            uint tmp3c = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(tmp3c, (((tmp3c) & 1u) != 0));
            if((tmp3c & ~1u) == savedMode) goto RETURN_02023372;
            uint target3d = (tmp3c & ~1u);
            switch(target3d)
            {
            case 0x02023338: goto L_02023338;
            case 0x0202334a: goto L_0202334a;
            case 0x02023356: goto L_02023356;
            case 0x02023368: goto L_02023368;
            case 0x02023370: goto L_02023370;
            default:
            // 0x02023322 to 0x02023371 is this routine's range; a target there without a label
            // raises JumpError naming 0x02023370 as the return site.
            if(target3d - 0x02023322u < 80) throw Recomp.JumpError("FUN_02023320", 0x02023370, tmp3c);
            uint tmp3e = ctx.R14;
            Recomp.IndirectJump(ctx, tmp3c);
            Recomp.TailJump(ctx, tmp3e, savedMode);
            goto RETURN_02023372;
            }
    RETURN_02023372:;
            ctx.WriteCPSR((uint)(
                (ctx.CPSR & 0xFFFFFFDF) | 
                ((ctx.R14 & 1u) << 5)
            ), 0xFF);
        }
    }
}
