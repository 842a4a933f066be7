/*
 * Runs the routine at 0x020B17B8 on the shared RecompContext registers and emulated memory, adding
 * to Scheduler.Cycles as it goes. It passes R0 to FUN_020A52C4 to fill a stack slot with an object
 * pointer. It then calls a check function stored 24 bytes into the table at the object's first
 * word, and reads a code with FUN_020A5080. Codes 98 to 108 dispatch through a halfword offset
 * table, while 115 and 119 have their own cases; each handled case reads a value, stores 1, 2, 4
 * or 8 bytes of it in a stack buffer, hands object, buffer and length to the function 4 bytes into
 * the same table, and returns 0. A negative first result, a zero check result or a code with no
 * case calls FUN_020A5B64 with the original R0 and one of three constants, returning that call's
 * R0. Every call site doubles as a labelled resume point, so a pending resume or an unwinding
 * callee can re-enter the body mid-way.
 */
using NTRModern.ARM9;
using LibRecomp;
using LibRecomp.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {

        /// <summary>
        /// Of the incoming argument registers only ctx.R0 is read, since R1 is overwritten before
        /// use; ctx.R14 is taken as the caller's return address, and the result is left in ctx.R0.
        /// </summary>
        public static void FUN_020B17B8(RecompContext ctx)
        {
            // The address noted here is the function's own entry, 0x020B17B8 written in decimal,
            // and is noted before any resume handling.
            Recomp.NoteEntry(34281400);
            // The caller's return address with bit 0 cleared. The exit loop compares each popped
            // return address with it to tell a normal return from one that points somewhere else.
            var lr = ctx.R14 & ~1u;
            // When a resume is pending, each call-site address is offered to TakePendingResume in
            // turn, and the first one accepted jumps straight to its label, skipping the prologue.
            // The label code then reads its locals through ctx.R13 exactly as it finds it.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(34281424)) goto Resume_34281424;
                if (Recomp.TakePendingResume(34281432)) goto Resume_34281432;
                if (Recomp.TakePendingResume(34281436)) goto Resume_34281436;
                if (Recomp.TakePendingResume(34281438)) goto Resume_34281438;
                if (Recomp.TakePendingResume(34281446)) goto Resume_34281446;
                if (Recomp.TakePendingResume(34281456)) goto Resume_34281456;
                if (Recomp.TakePendingResume(34281466)) goto Resume_34281466;
                if (Recomp.TakePendingResume(34281516)) goto Resume_34281516;
                if (Recomp.TakePendingResume(34281522)) goto Resume_34281522;
                if (Recomp.TakePendingResume(34281532)) goto Resume_34281532;
                if (Recomp.TakePendingResume(34281540)) goto Resume_34281540;
                if (Recomp.TakePendingResume(34281542)) goto Resume_34281542;
                if (Recomp.TakePendingResume(34281548)) goto Resume_34281548;
                if (Recomp.TakePendingResume(34281550)) goto Resume_34281550;
                if (Recomp.TakePendingResume(34281560)) goto Resume_34281560;
                if (Recomp.TakePendingResume(34281570)) goto Resume_34281570;
                if (Recomp.TakePendingResume(34281580)) goto Resume_34281580;
                if (Recomp.TakePendingResume(34281592)) goto Resume_34281592;
                if (Recomp.TakePendingResume(34281602)) goto Resume_34281602;
                if (Recomp.TakePendingResume(34281614)) goto Resume_34281614;
                if (Recomp.TakePendingResume(34281618)) goto Resume_34281618;
                if (Recomp.TakePendingResume(34281628)) goto Resume_34281628;
                if (Recomp.TakePendingResume(34281642)) goto Resume_34281642;
                if (Recomp.TakePendingResume(34281652)) goto Resume_34281652;
                if (Recomp.TakePendingResume(34281662)) goto Resume_34281662;
                if (Recomp.TakePendingResume(34281666)) goto Resume_34281666;
                if (Recomp.TakePendingResume(34281676)) goto Resume_34281676;
                if (Recomp.TakePendingResume(34281686)) goto Resume_34281686;
                if (Recomp.TakePendingResume(34281696)) goto Resume_34281696;
                if (Recomp.TakePendingResume(34281702)) goto Resume_34281702;
                if (Recomp.TakePendingResume(34281714)) goto Resume_34281714;
                if (Recomp.TakePendingResume(34281720)) goto Resume_34281720;
                if (Recomp.TakePendingResume(34281722)) goto Resume_34281722;
            }
            // Charges fetch cycles for the first block. The event check that follows runs at the
            // start of each block, so scheduled events can be serviced between blocks rather than
            // only at the end.
            Scheduler.Cycles += CPUTiming.FetchCycles(34281376, 4, true) + CPUTiming.FetchCycles(34281408, 8, true);
            Recomp.NoteBlock(ctx, 34281400);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 34281400);
            }
            // Prologue: R4, R5 and R14 go to the 12 bytes below the incoming SP, in the same order
            // the exit loop reads them back. Then 44 bytes of locals are reserved, 56 in all. The
            // locals are bytes at +0 and +1, halfwords at +2 and +4, an 8-byte pair at +8, words
            // from +16 to +36, and the object pointer at +40.
            var sp_orig = ctx.R13;
            var sp = (uint)((sp_orig - 12u) & 0xFFFFFFFFu);
            Memory.Write32((uint)(sp + 0u), ctx.R4);
            Memory.Write32((uint)(sp + 4u), ctx.R5);
            Memory.Write32((uint)(sp + 8u), ctx.R14);
            // SequentialSaving is subtracted because the three stores go to consecutive words.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(sp, 3, true);
            ctx.R13 = sp_orig - 12u;
            ctx.R13 = ctx.R13 - 44u;
            // The word at sp+40 is zeroed before its address is passed in R2. After the call,
            // every later path loads it as the object pointer.
            ctx.R1 = (uint)(0u & 0xFFFFFFFFu);
            ctx.R3 = (uint)(2u & 0xFFFFFFFFu);
            Memory.Write32((uint)((ctx.R13 + 40u) + 0u), ctx.R1);
            ctx.R1 = (uint)(1u & 0xFFFFFFFFu);
            ctx.R2 = (uint)((ctx.R13 + 40u) & 0xFFFFFFFFu);
            // R3 = 2 << 30 = 0x80000000 becomes the fourth argument to FUN_020A52C4.
            ctx.R3 = ctx.R3 << 30;
            // R4 = R0 + 0 keeps the incoming first argument in a register that every later case
            // reads. Adding zero can never carry or overflow, so C and V always end false. R5
            // takes R1's value, 1, and is read back later as the byte count for the one-byte
            // cases.
            var tmp0_0000b864 = ctx.R0;
            var tmp1_0000b864 = (uint)(0u & 0xFFFFFFFFu);
            var tmp2_0000b864 = tmp0_0000b864 + tmp1_0000b864;
            ctx.C = tmp2_0000b864 < tmp0_0000b864;
            ctx.V = (int)((uint)((tmp0_0000b864 ^ tmp2_0000b864) & (tmp1_0000b864 ^ tmp2_0000b864))) < 0;
            ctx.R4 = (uint)(tmp2_0000b864 & 0xFFFFFFFF);
            var tmp3_0000b864 = ctx.R1 & 0xFFFFFFFFu;
            ctx.N = (int)tmp3_0000b864 < 0; ctx.Z = tmp3_0000b864 == 0;
            ctx.R5 = (uint)(tmp3_0000b864 & 0xFFFFFFFFu);
            Scheduler.Cycles += CPUTiming.JumpCycles(34230980, true);
            // The return address is the call site plus 1 (34281425 = 34281424 | 1), with bit 0
            // marking a Thumb return. PushActiveCall records the call site, so an unwind can come
            // back to Resume_34281424.
            ctx.R14 = (uint)(34281425u & 0xFFFFFFFFu);
            Recomp.PushActiveCall(34281424u);
            Funcs.FUN_020A52C4(ctx);
            Recomp.PopActiveCall();
            // If the callee left the runtime unwinding and this call site cannot take the resume,
            // the method returns at once, leaving the saved registers and SP as they are.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34281424u)) return;
            Resume_34281424: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(34281408, 2, true);
            // Compares the callee's R0 with 0. V is always false here, so N == V means R0 is
            // non-negative as a signed value. Example: R0 = 0xFFFFFFFF sets N, fails the test and
            // falls through to the FUN_020A5B64 path with constant 34647288.
            var tmp4_0000b872 = ctx.R0 & 0xFFFFFFFFu;
            var tmp5_0000b872 = 0u & 0xFFFFFFFFu;
            var tmp6_0000b872 = (uint)((tmp4_0000b872 - tmp5_0000b872) & 0xFFFFFFFFu);
            ctx.N = (int)tmp6_0000b872 < 0; ctx.Z = tmp6_0000b872 == 0; ctx.C = tmp4_0000b872 >= tmp5_0000b872;
            ctx.V = (int)((uint)((tmp4_0000b872 ^ tmp5_0000b872) & (tmp4_0000b872 ^ tmp6_0000b872))) < 0;
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34281438, true);
                goto Resume_34281438;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34281408, 2, true);
            // Literal load: together with R0 = R4 below, this sets up the two arguments for the
            // FUN_020A5B64 call at Resume_34281432.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34281728);
            ctx.R1 = (uint)(34647288u & 0xFFFFFFFFu);
            var tmp7_0000b884 = ctx.R4;
            var tmp8_0000b884 = (uint)(0u & 0xFFFFFFFFu);
            var tmp9_0000b884 = (uint)((tmp7_0000b884 + tmp8_0000b884) & 0xFFFFFFFFu);
            ctx.N = (int)tmp9_0000b884 < 0; ctx.Z = tmp9_0000b884 == 0; ctx.C = tmp9_0000b884 < tmp7_0000b884;
            ctx.V = (int)((uint)((tmp7_0000b884 ^ tmp9_0000b884) & (tmp8_0000b884 ^ tmp9_0000b884))) < 0;
            ctx.R0 = (uint)(tmp9_0000b884 & 0xFFFFFFFF);
            Resume_34281432: ;
            // Shared block, also reached from the zero-result path and from Resume_34281714, each
            // time with R0 = R4 and its own constant in R1. After FUN_020A5B64 returns, control
            // goes to the epilogue at Resume_34281722, which skips the R0 = 0 step, so the caller
            // sees that call's R0.
            Scheduler.Cycles += CPUTiming.FetchCycles(34281408, 2, true);
            Recomp.NoteBlock(ctx, 34281432);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 34281432);
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(34233188, true);
            ctx.R14 = (uint)(34281437u & 0xFFFFFFFFu);
            Recomp.PushActiveCall(34281436u);
            Funcs.FUN_020A5B64(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34281436u)) return;
            Resume_34281436: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(34281408, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(34281722, true);
            goto Resume_34281722;
            Resume_34281438: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(34281408, 1, true) + CPUTiming.FetchCycles(34281440, 3, true);
            // Loads the object pointer from sp+40, follows its first word to a table, and calls
            // the address stored 24 bytes in, with R0 still the object. Indirect calls go through
            // LookupFunc and, unlike direct calls, push no active-call entry. Bit 0 of the target
            // selects the timing mode.
            ctx.R0 = Loads.Word(ctx.R13 + 40u);
            ctx.R1 = Loads.Word(ctx.R0);
            ctx.R1 = Loads.Word(ctx.R1 + 24u);
            var tmp4_0000b9d0 = ctx.R1;
            ctx.R14 = (uint)(34281447u & 0xFFFFFFFFu);
            Scheduler.Cycles += CPUTiming.JumpCycles(tmp4_0000b9d0, (tmp4_0000b9d0 & 1) != 0);
            ctx.R14 = (uint)(34281447u & 0xFFFFFFFF);
            Recomp.LookupFunc(tmp4_0000b9d0)(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34281446)) return;
            Resume_34281446: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(34281440, 2, true);
            // A zero result leads to the FUN_020A5B64 path with constant 34647305. Any non-zero
            // result continues to the code read at Resume_34281456.
            var tmp5_0000b9d8 = ctx.R0 & 0xFFFFFFFFu;
            ctx.Z = tmp5_0000b9d8 == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34281456, true);
                goto Resume_34281456;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34281440, 3, true);
            var tmp6_0000b9dc = ctx.R4;
            var tmp7_0000b9dc = (uint)(0u & 0xFFFFFFFFu);
            var tmp8_0000b9dc = (uint)((tmp6_0000b9dc + tmp7_0000b9dc) & 0xFFFFFFFFu);
            ctx.N = (int)tmp8_0000b9dc < 0; ctx.Z = tmp8_0000b9dc == 0; ctx.C = tmp8_0000b9dc < tmp6_0000b9dc;
            ctx.V = (int)((uint)((tmp6_0000b9dc ^ tmp8_0000b9dc) & (tmp7_0000b9dc ^ tmp8_0000b9dc))) < 0;
            ctx.R0 = (uint)(tmp8_0000b9dc & 0xFFFFFFFF);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34281732);
            ctx.R1 = (uint)(34647305u & 0xFFFFFFFFu);
            Scheduler.Cycles += CPUTiming.JumpCycles(34281432, true);
            goto Resume_34281432;
            Resume_34281456: ;
            // Calls FUN_020A5080(R4, 3, sp+36) and then reads the word left at sp+36 as the code
            // that selects a case.
            Scheduler.Cycles += CPUTiming.FetchCycles(34281440, 5, true);
            var tmp9_0000b9e8 = ctx.R4;
            var tmp10_0000b9e8 = (uint)(0u & 0xFFFFFFFFu);
            var tmp11_0000b9e8 = (uint)((tmp9_0000b9e8 + tmp10_0000b9e8) & 0xFFFFFFFFu);
            ctx.C = tmp11_0000b9e8 < tmp9_0000b9e8;
            ctx.V = (int)((uint)((tmp9_0000b9e8 ^ tmp11_0000b9e8) & (tmp10_0000b9e8 ^ tmp11_0000b9e8))) < 0;
            ctx.R0 = (uint)(tmp11_0000b9e8 & 0xFFFFFFFF);
            var tmp12_0000b9e8 = 3 & 0xFFFFFFFFu;
            ctx.N = (int)tmp12_0000b9e8 < 0; ctx.Z = tmp12_0000b9e8 == 0;
            ctx.R1 = (uint)(tmp12_0000b9e8 & 0xFFFFFFFFu);
            ctx.R2 = (uint)((ctx.R13 + 36u) & 0xFFFFFFFFu);
            /* b=FUN_020b17b8 c=NULL s=NULL rs=01 ssize=03 dsize=04 -> FUN_020A5080(r0:value=ctx.R4,r1:value=3,r2:value=ctx.R13 + 36) */
            Scheduler.Cycles += CPUTiming.JumpCycles(34230400, true);
            ctx.R14 = (uint)(34281467u & 0xFFFFFFFFu);
            Recomp.PushActiveCall(34281466u);
            Funcs.FUN_020A5080(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34281466u)) return;
            Resume_34281466: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(34281440, 3, true);
            ctx.R0 = Loads.Word(ctx.R13 + 36u);
            // Signed compare with 115; C is not updated. The first branch is greater-than: 116
            // gives 1, so Z, N and V are clear and control goes to Resume_34281516. A code of 115
            // fails that test but passes N == V and goes to Resume_34281570. Anything below 115
            // sets N and falls through to the range check.
            var tmp13_0000ba00 = ctx.R0; var tmp14_0000ba00 = (uint)(115u & 0xFFFFFFFF); var tmp15_0000ba00 = tmp13_0000ba00 - tmp14_0000ba00;
            ctx.N = (int)tmp15_0000ba00 < 0; ctx.Z = tmp15_0000ba00 == 0; ctx.V = (int)((uint)((tmp13_0000ba00 ^ tmp14_0000ba00) & (tmp13_0000ba00 ^ tmp15_0000ba00))) < 0;
            if (!ctx.Z && ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34281516, true);
                goto Resume_34281516;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34281472, 1, true);
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34281570, true);
                goto Resume_34281570;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34281472, 4, true);
            ctx.R1 = ctx.R0;
            // R1 = code - 98 is compared unsigned with 10, so only codes 98 to 108 reach the
            // table. For example, 97 wraps to 0xFFFFFFFF, which sets C without Z and goes to
            // Resume_34281714, as do 109 to 114 and any negative code.
            ctx.R1 = ctx.R1 - 98u;
            var tmp16_0000ba00 = ctx.R1; var tmp17_0000ba00 = (uint)(10u & 0xFFFFFFFF); var tmp18_0000ba00 = tmp16_0000ba00 - tmp17_0000ba00;
            ctx.Z = tmp18_0000ba00 == 0; ctx.C = tmp16_0000ba00 >= tmp17_0000ba00;
            if (ctx.C && !ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34281714, true);
                goto Resume_34281714;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34281472, 6, true);
            // Table dispatch: the sign-extended halfword at 34281494 + 2 * index is added to
            // 34281496. Example: code 100 gives index 2 and reads the halfword at 34281498; an
            // offset of 26 there would land on 34281522. Bit 0 is cleared before matching.
            ctx.R1 = ctx.R1 + ctx.R1;
            ctx.R1 = ctx.R1 + 34281488u;
            ctx.R1 = Loads.Halfword(ctx.R1 + 6u);
            ctx.R1 = ctx.R1 << 16;
            ctx.R1 = (uint)((int)ctx.R1 >> 16);
            var tmp19_0000ba00 = (uint)(34281496u + ctx.R1);
            Scheduler.Cycles += CPUTiming.JumpCycles(tmp19_0000ba00, true);
            var tmp20_0000ba00 = tmp19_0000ba00 & 0xFFFFFFFEu;
            // The computed target is matched only against the seven labels the table can name,
            // split by range. Any other value throws SwitchError with the dispatch address and the
            // raw target.
            if (tmp20_0000ba00 <= 34281618u)
            {
                switch (tmp20_0000ba00)
                {
                    case 34281522: goto Resume_34281522;
                    case 34281550: goto Resume_34281550;
                    case 34281618: goto Resume_34281618;
                }
            }
            else if (tmp20_0000ba00 <= 34281666u)
            {
                switch (tmp20_0000ba00)
                {
                    case 34281642: goto Resume_34281642;
                    case 34281666: goto Resume_34281666;
                }
            }
            else
            {
                switch (tmp20_0000ba00)
                {
                    case 34281686: goto Resume_34281686;
                    case 34281714: goto Resume_34281714;
                }
            }
            throw Recomp.SwitchError("FUN_020B17B8", 34281492u, tmp19_0000ba00);
            Resume_34281516: ;
            // Codes above 115: only 119 has a case, at Resume_34281592. Every other value takes
            // the FUN_020A5B64 path at Resume_34281714.
            Scheduler.Cycles += CPUTiming.FetchCycles(34281504, 2, true);
            var tmp21_0000bb90 = (uint)((ctx.R0 - 119u) & 0xFFFFFFFFu);
            ctx.Z = tmp21_0000bb90 == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34281592, true);
                goto Resume_34281592;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34281504, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(34281714, true);
            goto Resume_34281714;
            Resume_34281522: ;
            // Table case: FUN_020A5080(R4, 2, sp+32) fills sp+32. Its word is copied to sp+24 and
            // sent as a 4-byte buffer.
            Scheduler.Cycles += CPUTiming.FetchCycles(34281504, 5, true);
            var tmp22_0000bba8 = ctx.R4;
            var tmp23_0000bba8 = (uint)(0u & 0xFFFFFFFFu);
            var tmp24_0000bba8 = (uint)((tmp22_0000bba8 + tmp23_0000bba8) & 0xFFFFFFFFu);
            ctx.C = tmp24_0000bba8 < tmp22_0000bba8;
            ctx.V = (int)((uint)((tmp22_0000bba8 ^ tmp24_0000bba8) & (tmp23_0000bba8 ^ tmp24_0000bba8))) < 0;
            ctx.R0 = (uint)(tmp24_0000bba8 & 0xFFFFFFFF);
            var tmp25_0000bba8 = 2 & 0xFFFFFFFFu;
            ctx.N = (int)tmp25_0000bba8 < 0; ctx.Z = tmp25_0000bba8 == 0;
            ctx.R1 = (uint)(tmp25_0000bba8 & 0xFFFFFFFFu);
            ctx.R2 = (uint)((ctx.R13 + 32u) & 0xFFFFFFFFu);
            /* b=FUN_020b17b8 c=NULL s=NULL rs=01 ssize=02 dsize=04 -> FUN_020A5080(r0:value=ctx.R4,r1:value=2,r2:value=ctx.R13 + 32) */
            Scheduler.Cycles += CPUTiming.JumpCycles(34230400, true);
            ctx.R14 = (uint)(34281533u & 0xFFFFFFFFu);
            Recomp.PushActiveCall(34281532u);
            Funcs.FUN_020A5080(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34281532u)) return;
            Resume_34281532: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(34281504, 2, true) + CPUTiming.FetchCycles(34281536, 2, true);
            // After the copy, R1 points at sp+24 and R0 is reloaded with the object pointer from
            // sp+40, ready for the write call.
            ctx.R0 = Loads.Word(ctx.R13 + 32u);
            ctx.R1 = (uint)((ctx.R13 + 24u) & 0xFFFFFFFFu);
            Memory.Write32((uint)((ctx.R13 + 24u) + 0u), ctx.R0);
            ctx.R0 = Loads.Word(ctx.R13 + 40u);
            Resume_34281540: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(34281536, 1, true);
            Recomp.NoteBlock(ctx, 34281540);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 34281540);
            }
            // Sets the 4-byte length, shared by the sp+24, sp+20 and sp+16 cases, which all jump
            // back here.
            var tmp26_0000bbc8 = 4 & 0xFFFFFFFFu;
            ctx.N = (int)tmp26_0000bbc8 < 0; ctx.Z = tmp26_0000bbc8 == 0;
            ctx.R2 = (uint)(tmp26_0000bbc8 & 0xFFFFFFFFu);
            Resume_34281542: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(34281536, 3, true);
            Recomp.NoteBlock(ctx, 34281542);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 34281542);
            }
            // Common tail for every length: it follows the object's first word to its table and
            // calls the address 4 bytes in, with R0 = object, R1 = buffer address and R2 = byte
            // count.
            ctx.R3 = Loads.Word(ctx.R0);
            ctx.R3 = Loads.Word(ctx.R3 + 4u);
            var tmp27_0000bbd8 = ctx.R3;
            ctx.R14 = (uint)(34281549u & 0xFFFFFFFFu);
            Scheduler.Cycles += CPUTiming.JumpCycles(tmp27_0000bbd8, (tmp27_0000bbd8 & 1) != 0);
            ctx.R14 = (uint)(34281549u & 0xFFFFFFFF);
            Recomp.LookupFunc(tmp27_0000bbd8)(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34281548)) return;
            Resume_34281548: ;
            // Every handled case ends here and goes to Resume_34281720, which sets R0 to 0 as the
            // result.
            Scheduler.Cycles += CPUTiming.FetchCycles(34281536, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(34281720, true);
            goto Resume_34281720;
            Resume_34281550: ;
            // Same steps as the sp+24 case, but the word lands at sp+20 before the 4-byte tail.
            Scheduler.Cycles += CPUTiming.FetchCycles(34281536, 5, true);
            var tmp28_0000bbfc = ctx.R4;
            var tmp29_0000bbfc = (uint)(0u & 0xFFFFFFFFu);
            var tmp30_0000bbfc = (uint)((tmp28_0000bbfc + tmp29_0000bbfc) & 0xFFFFFFFFu);
            ctx.C = tmp30_0000bbfc < tmp28_0000bbfc;
            ctx.V = (int)((uint)((tmp28_0000bbfc ^ tmp30_0000bbfc) & (tmp29_0000bbfc ^ tmp30_0000bbfc))) < 0;
            ctx.R0 = (uint)(tmp30_0000bbfc & 0xFFFFFFFF);
            var tmp31_0000bbfc = 2 & 0xFFFFFFFFu;
            ctx.N = (int)tmp31_0000bbfc < 0; ctx.Z = tmp31_0000bbfc == 0;
            ctx.R1 = (uint)(tmp31_0000bbfc & 0xFFFFFFFFu);
            ctx.R2 = (uint)((ctx.R13 + 32u) & 0xFFFFFFFFu);
            /* b=FUN_020b17b8 c=NULL s=NULL rs=01 ssize=02 dsize=04 -> FUN_020A5080(r0:value=ctx.R4,r1:value=2,r2:value=ctx.R13 + 32) */
            Scheduler.Cycles += CPUTiming.JumpCycles(34230400, true);
            ctx.R14 = (uint)(34281561u & 0xFFFFFFFFu);
            Recomp.PushActiveCall(34281560u);
            Funcs.FUN_020A5080(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34281560u)) return;
            Resume_34281560: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(34281536, 4, true) + CPUTiming.FetchCycles(34281568, 1, true);
            ctx.R0 = Loads.Word(ctx.R13 + 32u);
            ctx.R1 = (uint)((ctx.R13 + 20u) & 0xFFFFFFFFu);
            Memory.Write32((uint)((ctx.R13 + 20u) + 0u), ctx.R0);
            ctx.R0 = Loads.Word(ctx.R13 + 40u);
            Scheduler.Cycles += CPUTiming.JumpCycles(34281540, true);
            goto Resume_34281540;
            Resume_34281570: ;
            // Code 115: the low 16 bits of the value read into sp+32 are written to sp+4. R1
            // points there, and the length 2 is set at Resume_34281614.
            Scheduler.Cycles += CPUTiming.FetchCycles(34281568, 5, true);
            var tmp32_0000be4c = ctx.R4;
            var tmp33_0000be4c = (uint)(0u & 0xFFFFFFFFu);
            var tmp34_0000be4c = (uint)((tmp32_0000be4c + tmp33_0000be4c) & 0xFFFFFFFFu);
            ctx.C = tmp34_0000be4c < tmp32_0000be4c;
            ctx.V = (int)((uint)((tmp32_0000be4c ^ tmp34_0000be4c) & (tmp33_0000be4c ^ tmp34_0000be4c))) < 0;
            ctx.R0 = (uint)(tmp34_0000be4c & 0xFFFFFFFF);
            var tmp35_0000be4c = 2 & 0xFFFFFFFFu;
            ctx.N = (int)tmp35_0000be4c < 0; ctx.Z = tmp35_0000be4c == 0;
            ctx.R1 = (uint)(tmp35_0000be4c & 0xFFFFFFFFu);
            ctx.R2 = (uint)((ctx.R13 + 32u) & 0xFFFFFFFFu);
            /* b=FUN_020b17b8 c=NULL s=NULL rs=01 ssize=02 dsize=04 -> FUN_020A5080(r0:value=ctx.R4,r1:value=2,r2:value=ctx.R13 + 32) */
            Scheduler.Cycles += CPUTiming.JumpCycles(34230400, true);
            ctx.R14 = (uint)(34281581u & 0xFFFFFFFFu);
            Recomp.PushActiveCall(34281580u);
            Funcs.FUN_020A5080(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34281580u)) return;
            Resume_34281580: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(34281568, 6, true);
            ctx.R1 = Loads.Word(ctx.R13 + 32u);
            ctx.R0 = (uint)(ctx.R13 + 0u);
            Memory.Write16((ctx.R0 + 4u), (ushort)ctx.R1);
            ctx.R0 = Loads.Word(ctx.R13 + 40u);
            ctx.R1 = (uint)((ctx.R13 + 4u) & 0xFFFFFFFFu);
            Scheduler.Cycles += CPUTiming.JumpCycles(34281614, true);
            goto Resume_34281614;
            Resume_34281592: ;
            // Code 119: the low 16 bits go to sp+2, and R1 is formed as sp+0 plus 2 to point at
            // them. Control then falls into the 2-byte length step.
            Scheduler.Cycles += CPUTiming.FetchCycles(34281568, 4, true) + CPUTiming.FetchCycles(34281600, 1, true);
            var tmp36_0000bece = ctx.R4;
            var tmp37_0000bece = (uint)(0u & 0xFFFFFFFFu);
            var tmp38_0000bece = (uint)((tmp36_0000bece + tmp37_0000bece) & 0xFFFFFFFFu);
            ctx.C = tmp38_0000bece < tmp36_0000bece;
            ctx.V = (int)((uint)((tmp36_0000bece ^ tmp38_0000bece) & (tmp37_0000bece ^ tmp38_0000bece))) < 0;
            ctx.R0 = (uint)(tmp38_0000bece & 0xFFFFFFFF);
            var tmp39_0000bece = 2 & 0xFFFFFFFFu;
            ctx.N = (int)tmp39_0000bece < 0; ctx.Z = tmp39_0000bece == 0;
            ctx.R1 = (uint)(tmp39_0000bece & 0xFFFFFFFFu);
            ctx.R2 = (uint)((ctx.R13 + 32u) & 0xFFFFFFFFu);
            /* b=FUN_020b17b8 c=NULL s=NULL rs=01 ssize=02 dsize=04 -> FUN_020A5080(r0:value=ctx.R4,r1:value=2,r2:value=ctx.R13 + 32) */
            Scheduler.Cycles += CPUTiming.JumpCycles(34230400, true);
            ctx.R14 = (uint)(34281603u & 0xFFFFFFFFu);
            Recomp.PushActiveCall(34281602u);
            Funcs.FUN_020A5080(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34281602u)) return;
            Resume_34281602: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(34281600, 6, true);
            ctx.R1 = Loads.Word(ctx.R13 + 32u);
            ctx.R0 = (uint)(ctx.R13 + 0u);
            Memory.Write16((ctx.R0 + 2u), (ushort)ctx.R1);
            ctx.R1 = (uint)((ctx.R13 + 0u) & 0xFFFFFFFFu);
            ctx.R0 = Loads.Word(ctx.R13 + 40u);
            var tmp64_0000bf2e = ctx.R1;
            var tmp65_0000bf2e = (uint)(2u & 0xFFFFFFFFu);
            var tmp66_0000bf2e = (uint)((tmp64_0000bf2e + tmp65_0000bf2e) & 0xFFFFFFFFu);
            ctx.C = tmp66_0000bf2e < tmp64_0000bf2e;
            ctx.V = (int)((uint)((tmp64_0000bf2e ^ tmp66_0000bf2e) & (tmp65_0000bf2e ^ tmp66_0000bf2e))) < 0;
            ctx.R1 = (uint)(tmp66_0000bf2e & 0xFFFFFFFF);
            Resume_34281614: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(34281600, 2, true);
            // Sets the 2-byte length for the 115 and 119 cases before the common call tail.
            var tmp67_0000bf3c = 2u & 0xFFFFFFFFu;
            ctx.N = (int)tmp67_0000bf3c < 0; ctx.Z = tmp67_0000bf3c == 0;
            ctx.R2 = (uint)(tmp67_0000bf3c & 0xFFFFFFFFu);
            Scheduler.Cycles += CPUTiming.JumpCycles(34281542, true);
            goto Resume_34281542;
            Resume_34281618: ;
            // Table case: the low 8 bits go to sp+1, and R1 is formed as sp+0 plus 1. It then
            // joins the 1-byte tail at Resume_34281662.
            Scheduler.Cycles += CPUTiming.FetchCycles(34281600, 5, true);
            var tmp40_0000bf40 = ctx.R4;
            var tmp41_0000bf40 = (uint)(0u & 0xFFFFFFFFu);
            var tmp42_0000bf40 = (uint)((tmp40_0000bf40 + tmp41_0000bf40) & 0xFFFFFFFFu);
            ctx.C = tmp42_0000bf40 < tmp40_0000bf40;
            ctx.V = (int)((uint)((tmp40_0000bf40 ^ tmp42_0000bf40) & (tmp41_0000bf40 ^ tmp42_0000bf40))) < 0;
            ctx.R0 = (uint)(tmp42_0000bf40 & 0xFFFFFFFF);
            var tmp43_0000bf40 = 2 & 0xFFFFFFFFu;
            ctx.N = (int)tmp43_0000bf40 < 0; ctx.Z = tmp43_0000bf40 == 0;
            ctx.R1 = (uint)(tmp43_0000bf40 & 0xFFFFFFFFu);
            ctx.R2 = (uint)((ctx.R13 + 32u) & 0xFFFFFFFFu);
            /* b=FUN_020b17b8 c=NULL s=NULL rs=01 ssize=02 dsize=04 -> FUN_020A5080(r0:value=ctx.R4,r1:value=2,r2:value=ctx.R13 + 32) */
            Scheduler.Cycles += CPUTiming.JumpCycles(34230400, true);
            ctx.R14 = (uint)(34281629u & 0xFFFFFFFFu);
            Recomp.PushActiveCall(34281628u);
            Funcs.FUN_020A5080(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34281628u)) return;
            Resume_34281628: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(34281600, 2, true) + CPUTiming.FetchCycles(34281632, 5, true);
            ctx.R1 = Loads.Word(ctx.R13 + 32u);
            ctx.R0 = (uint)(ctx.R13 + 0u);
            Memory.Write8((ctx.R0 + 1u), (byte)ctx.R1);
            ctx.R1 = (uint)((ctx.R13 + 0u) & 0xFFFFFFFFu);
            ctx.R0 = Loads.Word(ctx.R13 + 40u);
            ctx.R1 = (uint)((ctx.R1 + 1u) & 0xFFFFFFFFu);
            Scheduler.Cycles += CPUTiming.JumpCycles(34281662, true);
            goto Resume_34281662;
            Resume_34281642: ;
            // Table case: the low 8 bits go to sp+0, and it falls straight into the 1-byte tail.
            Scheduler.Cycles += CPUTiming.FetchCycles(34281632, 5, true);
            var tmp44_0000bfdc = ctx.R4;
            var tmp45_0000bfdc = (uint)(0u & 0xFFFFFFFFu);
            var tmp46_0000bfdc = (uint)((tmp44_0000bfdc + tmp45_0000bfdc) & 0xFFFFFFFFu);
            ctx.C = tmp46_0000bfdc < tmp44_0000bfdc;
            ctx.V = (int)((uint)((tmp44_0000bfdc ^ tmp46_0000bfdc) & (tmp45_0000bfdc ^ tmp46_0000bfdc))) < 0;
            ctx.R0 = (uint)(tmp46_0000bfdc & 0xFFFFFFFF);
            var tmp47_0000bfdc = 2 & 0xFFFFFFFFu;
            ctx.N = (int)tmp47_0000bfdc < 0; ctx.Z = tmp47_0000bfdc == 0;
            ctx.R1 = (uint)(tmp47_0000bfdc & 0xFFFFFFFFu);
            ctx.R2 = (uint)((ctx.R13 + 32u) & 0xFFFFFFFFu);
            /* b=FUN_020b17b8 c=NULL s=NULL rs=01 ssize=02 dsize=04 -> FUN_020A5080(r0:value=ctx.R4,r1:value=2,r2:value=ctx.R13 + 32) */
            Scheduler.Cycles += CPUTiming.JumpCycles(34230400, true);
            ctx.R14 = (uint)(34281653u & 0xFFFFFFFFu);
            Recomp.PushActiveCall(34281652u);
            Funcs.FUN_020A5080(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34281652u)) return;
            Resume_34281652: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(34281632, 5, true);
            ctx.R1 = Loads.Word(ctx.R13 + 32u);
            ctx.R0 = (uint)(ctx.R13 + 0u);
            Memory.Write8((ctx.R0 + 0u), (byte)ctx.R1);
            ctx.R0 = Loads.Word(ctx.R13 + 40u);
            ctx.R1 = (uint)((ctx.R13 + 0u) & 0xFFFFFFFFu);
            Resume_34281662: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(34281632, 1, true) + CPUTiming.FetchCycles(34281664, 1, true);
            // The length 1 is taken from R5, which was set at entry and is not written again
            // before the epilogue. This relies on the callees keeping R5, a callee-saved register
            // in the ARM calling convention.
            var tmp48_0000c084 = ctx.R5; var tmp49_0000c084 = (uint)(0u & 0xFFFFFFFF); var tmp50_0000c084 = (uint)((tmp48_0000c084 + tmp49_0000c084) & 0xFFFFFFFF);
            ctx.N = (int)tmp50_0000c084 < 0; ctx.Z = tmp50_0000c084 == 0; ctx.C = tmp50_0000c084 < tmp48_0000c084; ctx.V = (int)((uint)((tmp48_0000c084 ^ tmp50_0000c084) & (tmp49_0000c084 ^ tmp50_0000c084))) < 0;
            ctx.R2 = (uint)(tmp50_0000c084 & 0xFFFFFFFFu);
            Scheduler.Cycles += CPUTiming.JumpCycles(34281542, true);
            goto Resume_34281542;
            Resume_34281666: ;
            // Table case using FUN_020A50C0(R4, 2, sp+28) instead. The word is copied to sp+16 and
            // sent with length 4.
            Scheduler.Cycles += CPUTiming.FetchCycles(34281664, 5, true);
            var tmp51_0000c0a8 = ctx.R4;
            var tmp52_0000c0a8 = (uint)(0u & 0xFFFFFFFFu);
            var tmp53_0000c0a8 = (uint)((tmp51_0000c0a8 + tmp52_0000c0a8) & 0xFFFFFFFFu);
            ctx.C = tmp53_0000c0a8 < tmp51_0000c0a8;
            ctx.V = (int)((uint)((tmp51_0000c0a8 ^ tmp53_0000c0a8) & (tmp52_0000c0a8 ^ tmp53_0000c0a8))) < 0;
            ctx.R0 = (uint)(tmp53_0000c0a8 & 0xFFFFFFFF);
            var tmp54_0000c0a8 = 2 & 0xFFFFFFFFu;
            ctx.N = (int)tmp54_0000c0a8 < 0; ctx.Z = tmp54_0000c0a8 == 0;
            ctx.R1 = (uint)(tmp54_0000c0a8 & 0xFFFFFFFFu);
            ctx.R2 = (uint)((ctx.R13 + 28u) & 0xFFFFFFFFu);
            /* b=FUN_020b17b8 c=NULL s=NULL rs=01 ssize=02 dsize=04 -> FUN_020A50C0(r0:value=ctx.R4,r1:value=2,r2:value=ctx.R13 + 28) */
            Scheduler.Cycles += CPUTiming.JumpCycles(34230464, true);
            ctx.R14 = (uint)(34281677u & 0xFFFFFFFFu);
            Recomp.PushActiveCall(34281676u);
            Funcs.FUN_020A50C0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34281676u)) return;
            Resume_34281676: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(34281664, 5, true);
            ctx.R0 = Loads.Word(ctx.R13 + 28u);
            ctx.R1 = (uint)((ctx.R13 + 16u) & 0xFFFFFFFFu);
            Memory.Write32((uint)((ctx.R13 + 16u) + 0u), ctx.R0);
            ctx.R0 = Loads.Word(ctx.R13 + 40u);
            Scheduler.Cycles += CPUTiming.JumpCycles(34281540, true);
            goto Resume_34281540;
            Resume_34281686: ;
            // Table case: the FUN_020A50C0 result at sp+28 is passed in R0 to FUN_02018244. Its R0
            // and R1 are then stored as a pair at sp+8 and sp+12 and sent with length 8.
            Scheduler.Cycles += CPUTiming.FetchCycles(34281664, 5, true);
            var tmp55_0000c0dc = ctx.R4;
            var tmp56_0000c0dc = (uint)(0u & 0xFFFFFFFFu);
            var tmp57_0000c0dc = (uint)((tmp55_0000c0dc + tmp56_0000c0dc) & 0xFFFFFFFFu);
            ctx.C = tmp57_0000c0dc < tmp55_0000c0dc;
            ctx.V = (int)((uint)((tmp55_0000c0dc ^ tmp57_0000c0dc) & (tmp56_0000c0dc ^ tmp57_0000c0dc))) < 0;
            ctx.R0 = (uint)(tmp57_0000c0dc & 0xFFFFFFFF);
            var tmp58_0000c0dc = 2 & 0xFFFFFFFFu;
            ctx.N = (int)tmp58_0000c0dc < 0; ctx.Z = tmp58_0000c0dc == 0;
            ctx.R1 = (uint)(tmp58_0000c0dc & 0xFFFFFFFFu);
            ctx.R2 = (uint)((ctx.R13 + 28u) & 0xFFFFFFFFu);
            /* b=FUN_020b17b8 c=NULL s=NULL rs=01 ssize=02 dsize=04 -> FUN_020A50C0(r0:value=ctx.R4,r1:value=2,r2:value=ctx.R13 + 28) */
            Scheduler.Cycles += CPUTiming.JumpCycles(34230464, true);
            ctx.R14 = (uint)(34281697u & 0xFFFFFFFFu);
            Recomp.PushActiveCall(34281696u);
            Funcs.FUN_020A50C0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34281696u)) return;
            Resume_34281696: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(34281696, 3, true);
            ctx.R0 = Loads.Word(ctx.R13 + 28u);
            // The false flag times this jump as a non-Thumb target, unlike the other direct calls
            // here.
            Scheduler.Cycles += CPUTiming.JumpCycles(33653316, false);
            ctx.R14 = (uint)(34281703u & 0xFFFFFFFFu);
            Recomp.PushActiveCall(34281702u);
            Funcs.FUN_02018244(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34281702u)) return;
            Resume_34281702: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(34281696, 6, true);
            Memory.Write32((uint)((ctx.R13 + 8u) + 0u), ctx.R0);
            Memory.Write32((uint)((ctx.R13 + 8u) + 4u), ctx.R1);
            ctx.R0 = Loads.Word(ctx.R13 + 40u);
            ctx.R1 = (uint)((ctx.R13 + 8u) & 0xFFFFFFFFu);
            var tmp59_0000c168 = 8u & 0xFFFFFFFFu;
            ctx.N = (int)tmp59_0000c168 < 0; ctx.Z = tmp59_0000c168 == 0;
            ctx.R2 = (uint)(tmp59_0000c168 & 0xFFFFFFFFu);
            Scheduler.Cycles += CPUTiming.JumpCycles(34281542, true);
            goto Resume_34281542;
            Resume_34281714: ;
            // Fallback for codes with no case, including any table entry naming this label. R0 =
            // R4 and the literal 34647357 go to the FUN_020A5B64 call at Resume_34281432.
            Scheduler.Cycles += CPUTiming.FetchCycles(34281696, 3, true);
            var tmp60_0000c0f8 = ctx.R4;
            var tmp61_0000c0f8 = (uint)(0u & 0xFFFFFFFFu);
            var tmp62_0000c0f8 = (uint)((tmp60_0000c0f8 + tmp61_0000c0f8) & 0xFFFFFFFFu);
            ctx.N = (int)tmp62_0000c0f8 < 0; ctx.Z = tmp62_0000c0f8 == 0; ctx.C = tmp62_0000c0f8 < tmp60_0000c0f8;
            ctx.V = (int)((uint)((tmp60_0000c0f8 ^ tmp62_0000c0f8) & (tmp61_0000c0f8 ^ tmp62_0000c0f8))) < 0;
            ctx.R0 = (uint)(tmp62_0000c0f8 & 0xFFFFFFFF);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34281736);
            ctx.R1 = (uint)(34647357u & 0xFFFFFFFFu);
            Scheduler.Cycles += CPUTiming.JumpCycles(34281432, true);
            goto Resume_34281432;
            Resume_34281720: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(34281696, 1, true);
            // Success result: R0 = 0 before the epilogue. The FUN_020A5B64 paths enter below this
            // and keep their own R0.
            var tmp63_0000c18c = 0u & 0xFFFFFFFFu;
            ctx.N = (int)tmp63_0000c18c < 0; ctx.Z = tmp63_0000c18c == 0;
            ctx.R0 = (uint)(tmp63_0000c18c & 0xFFFFFFFFu);
            Resume_34281722: ;
            uint target_374;
            while (true)
            {
                // Epilogue: frees the 44 bytes of locals, pops R4, R5 and the saved return address
                // from the 12-byte save area, and moves SP past it. It is a loop because a popped
                // address equal to the entry lr (bit 0 ignored) breaks out as a normal return,
                // while one naming a label here jumps there and can reach this point again.
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34281696, 2, true);
                ctx.R13 = ctx.R13 + 44u;
                var tmp165_0000b864 = ctx.R13;
                var tmpbl_16 = (uint)(tmp165_0000b864 & 0xFFFFFFFF);
                ctx.R4 = Memory.Read32(tmpbl_16);
                ctx.R5 = Memory.Read32(tmpbl_16 + 4);
                var bl_lr_31 = Memory.Read32(tmpbl_16 + 8);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(tmpbl_16, 3, false);
                ctx.R13 = tmp165_0000b864 + 12u;
                target_374 = bl_lr_31;
                Scheduler.Cycles += CPUTiming.JumpCycles(target_374, (target_374 & 1) != 0);
                if ((target_374 & ~1u) == lr) break;
                // A popped address other than the caller's is first matched against this
                // function's labels, so a return address that points inside the body resumes at
                // that label.
                var tmp66_0000c1a8 = target_374 & 0xFFFFFFFEu;
                if (tmp66_0000c1a8 <= 34281550u)
                {
                    if (tmp66_0000c1a8 <= 34281516u)
                    {
                        if (tmp66_0000c1a8 <= 34281438u)
                        {
                            switch (tmp66_0000c1a8)
                            {
                                case 34281432: goto Resume_34281432;
                                case 34281438: goto Resume_34281438;
                            }
                        }
                        else
                        {
                            switch (tmp66_0000c1a8)
                            {
                                case 34281446: goto Resume_34281446;
                                case 34281456: goto Resume_34281456;
                                case 34281516: goto Resume_34281516;
                            }
                        }
                    }
                    else
                    {
                        if (tmp66_0000c1a8 <= 34281540u)
                        {
                            switch (tmp66_0000c1a8)
                            {
                                case 34281522: goto Resume_34281522;
                                case 34281540: goto Resume_34281540;
                            }
                        }
                        else
                        {
                            switch (tmp66_0000c1a8)
                            {
                                case 34281542: goto Resume_34281542;
                                case 34281548: goto Resume_34281548;
                                case 34281550: goto Resume_34281550;
                            }
                        }
                    }
                }
                else
                {
                    if (tmp66_0000c1a8 <= 34281642u)
                    {
                        if (tmp66_0000c1a8 <= 34281592u)
                        {
                            switch (tmp66_0000c1a8)
                            {
                                case 34281570: goto Resume_34281570;
                                case 34281592: goto Resume_34281592;
                            }
                        }
                        else
                        {
                            switch (tmp66_0000c1a8)
                            {
                                case 34281614: goto Resume_34281614;
                                case 34281618: goto Resume_34281618;
                                case 34281642: goto Resume_34281642;
                            }
                        }
                    }
                    else
                    {
                        if (tmp66_0000c1a8 <= 34281686u)
                        {
                            switch (tmp66_0000c1a8)
                            {
                                case 34281662: goto Resume_34281662;
                                case 34281666: goto Resume_34281666;
                                case 34281686: goto Resume_34281686;
                            }
                        }
                        else
                        {
                            switch (tmp66_0000c1a8)
                            {
                                case 34281714: goto Resume_34281714;
                                case 34281720: goto Resume_34281720;
                                case 34281722: goto Resume_34281722;
                            }
                        }
                    }
                }
                // Unmatched targets in the 0x152-byte window starting at 0x20B17BA throw
                // JumpError. Others run as an indirect jump and then go to TailJump with the R14
                // from before that jump and the entry lr. Example: a target of 0x020B17B8 minus
                // 0x20B17BA wraps to 0xFFFFFFFE, so it lies outside the window and is jumped to.
                if ((target_374 & ~1u) - 0x20b17ba < 0x152)
                    throw Recomp.JumpError("FUN_020B17B8", 34281724u, target_374);
                var saved_lr_0 = ctx.R14;
                Recomp.IndirectJump(ctx, target_374);
                Recomp.TailJump(ctx, saved_lr_0, lr);
                break;
            }
            // Bit 5 of CPSR (0x20) is cleared and then set again from bit 0 of the return address.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((target_374 & 1) << 5), 0xFF);
            return;
        }
    }
}
