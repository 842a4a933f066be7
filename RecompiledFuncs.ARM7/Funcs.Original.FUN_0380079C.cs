/*
 * Recompiled Thumb routine that steps sixteen track slots, keeping all CPU registers, flags and
 * the emulated stack in the RecompContext. Each slot is looked up through FUN_03800608, then its
 * channel list at track+60 is counted down and its wait and hold bit are tested. The loop between
 * L_3800842 and L_3800EB4 then reads bytes through FUN_038000F0 and operands through FUN_03800488.
 * It dispatches each byte on its high nibble to the note, wait and jump, variable, table and flow
 * handlers. The track pointer stays in R4, while the caller's context pointer, the flag and the
 * loop index live in a 104-byte frame that handlers reload after every nested call. Each call is
 * bracketed by PushActiveCall and PopActiveCall so an unwinding run can resume at the label after
 * it, and the epilogue pops the saved return address and either exits or dispatches it.
 */
using LibRecomp;
using LibRecomp.ARM7;
using NTRModern.ARM7;

namespace RecompiledFuncs.ARM7;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Processes one step for sixteen tracks. R0 is a context pointer and R1 a flag that gates
        /// new notes. For each index 0..15 the code fetches a track, counts down its channels and
        /// its wait, and decodes commands until the track waits, holds, or ends. It returns 1 in R0
        /// when no track was left pending, otherwise 0.
        /// </summary>
        public static void FUN_0380079C(RecompContext ctx)
        {
            // The entry is recorded under the decimal form of the function address, 58722204 =
            // 0x0380079C. The NoteBlock, PushActiveCall and TryResumeAt keys below use the same
            // decimal form for their labels.
            Recomp.NoteEntry(58722204);
            // The caller's return address without the Thumb bit. The epilogue compares the popped
            // target against it to decide between a plain exit and a jump.
            var ret = ctx.R14 & ~1u;
            // lhs, rhs and res carry the operands and the raw 32-bit result of each emulated
            // compare or add, so that N, Z, C and V can be derived as the ARM flags would be.
            // target holds computed jump addresses for the table switches and the epilogue.
            uint lhs, rhs, res, target;
            // Resume dispatch after a nested call was unwound. Each key is the decimal form of a
            // label's Thumb address, for example 58722220 = 0x038007AC. A resume skips the
            // prologue, so registers and the emulated stack frame must already be as they were.
            if (Recomp.HasPendingResume)
            {
                // Keys are tried in ascending address order and the first one taken picks the
                // label. If no key matches, control falls through to the prologue below as on a
                // fresh call and pushes a new frame.
                if (Recomp.TakePendingResume(58722220)) goto L_38007AC;
                if (Recomp.TakePendingResume(58722228)) goto L_38007B4;
                if (Recomp.TakePendingResume(58722238)) goto L_38007BE;
                if (Recomp.TakePendingResume(58722240)) goto L_38007C0;
                if (Recomp.TakePendingResume(58722244)) goto L_38007C4;
                if (Recomp.TakePendingResume(58722254)) goto L_38007CE;
                if (Recomp.TakePendingResume(58722274)) goto L_38007E2;
                if (Recomp.TakePendingResume(58722276)) goto L_38007E4;
                if (Recomp.TakePendingResume(58722296)) goto L_38007F8;
                if (Recomp.TakePendingResume(58722302)) goto L_38007FE;
                if (Recomp.TakePendingResume(58722318)) goto L_380080E;
                if (Recomp.TakePendingResume(58722324)) goto L_3800814;
                if (Recomp.TakePendingResume(58722370)) goto L_3800842;
                if (Recomp.TakePendingResume(58722382)) goto L_380084E;
                if (Recomp.TakePendingResume(58722394)) goto L_380085A;
                if (Recomp.TakePendingResume(58722404)) goto L_3800864;
                if (Recomp.TakePendingResume(58722414)) goto L_380086E;
                if (Recomp.TakePendingResume(58722422)) goto L_3800876;
                if (Recomp.TakePendingResume(58722432)) goto L_3800880;
                if (Recomp.TakePendingResume(58722440)) goto L_3800888;
                if (Recomp.TakePendingResume(58722448)) goto L_3800890;
                if (Recomp.TakePendingResume(58722454)) goto L_3800896;
                if (Recomp.TakePendingResume(58722464)) goto L_38008A0;
                if (Recomp.TakePendingResume(58722466)) goto L_38008A2;
                if (Recomp.TakePendingResume(58722474)) goto L_38008AA;
                if (Recomp.TakePendingResume(58722490)) goto L_38008BA;
                if (Recomp.TakePendingResume(58722498)) goto L_38008C2;
                if (Recomp.TakePendingResume(58722504)) goto L_38008C8;
                if (Recomp.TakePendingResume(58722538)) goto L_38008EA;
                if (Recomp.TakePendingResume(58722558)) goto L_38008FE;
                if (Recomp.TakePendingResume(58722570)) goto L_380090A;
                if (Recomp.TakePendingResume(58722572)) goto L_380090C;
                if (Recomp.TakePendingResume(58722594)) goto L_3800922;
                if (Recomp.TakePendingResume(58722598)) goto L_3800926;
                if (Recomp.TakePendingResume(58722604)) goto L_380092C;
                if (Recomp.TakePendingResume(58722608)) goto L_3800930;
                if (Recomp.TakePendingResume(58722634)) goto L_380094A;
                if (Recomp.TakePendingResume(58722648)) goto L_3800958;
                if (Recomp.TakePendingResume(58722656)) goto L_3800960;
                if (Recomp.TakePendingResume(58722660)) goto L_3800964;
                if (Recomp.TakePendingResume(58722682)) goto L_380097A;
                if (Recomp.TakePendingResume(58722700)) goto L_380098C;
                if (Recomp.TakePendingResume(58722702)) goto L_380098E;
                if (Recomp.TakePendingResume(58722708)) goto L_3800994;
                if (Recomp.TakePendingResume(58722720)) goto L_38009A0;
                if (Recomp.TakePendingResume(58722732)) goto L_38009AC;
                if (Recomp.TakePendingResume(58722744)) goto L_38009B8;
                if (Recomp.TakePendingResume(58722756)) goto L_38009C4;
                if (Recomp.TakePendingResume(58722786)) goto L_38009E2;
                if (Recomp.TakePendingResume(58722800)) goto L_38009F0;
                if (Recomp.TakePendingResume(58722804)) goto L_38009F4;
                if (Recomp.TakePendingResume(58722816)) goto L_3800A00;
                if (Recomp.TakePendingResume(58722830)) goto L_3800A0E;
                if (Recomp.TakePendingResume(58722836)) goto L_3800A14;
                if (Recomp.TakePendingResume(58722840)) goto L_3800A18;
                if (Recomp.TakePendingResume(58722860)) goto L_3800A2C;
                if (Recomp.TakePendingResume(58722862)) goto L_3800A2E;
                if (Recomp.TakePendingResume(58722882)) goto L_3800A42;
                if (Recomp.TakePendingResume(58722884)) goto L_3800A44;
                if (Recomp.TakePendingResume(58722890)) goto L_3800A4A;
                if (Recomp.TakePendingResume(58722892)) goto L_3800A4C;
                if (Recomp.TakePendingResume(58722900)) goto L_3800A54;
                if (Recomp.TakePendingResume(58722906)) goto L_3800A5A;
                if (Recomp.TakePendingResume(58722912)) goto L_3800A60;
                if (Recomp.TakePendingResume(58722914)) goto L_3800A62;
                if (Recomp.TakePendingResume(58722922)) goto L_3800A6A;
                if (Recomp.TakePendingResume(58722924)) goto L_3800A6C;
                if (Recomp.TakePendingResume(58722932)) goto L_3800A74;
                if (Recomp.TakePendingResume(58722946)) goto L_3800A82;
                if (Recomp.TakePendingResume(58722948)) goto L_3800A84;
                if (Recomp.TakePendingResume(58722952)) goto L_3800A88;
                if (Recomp.TakePendingResume(58722962)) goto L_3800A92;
                if (Recomp.TakePendingResume(58722974)) goto L_3800A9E;
                if (Recomp.TakePendingResume(58722976)) goto L_3800AA0;
                if (Recomp.TakePendingResume(58722982)) goto L_3800AA6;
                if (Recomp.TakePendingResume(58722990)) goto L_3800AAE;
                if (Recomp.TakePendingResume(58723006)) goto L_3800ABE;
                if (Recomp.TakePendingResume(58723024)) goto L_3800AD0;
                if (Recomp.TakePendingResume(58723030)) goto L_3800AD6;
                if (Recomp.TakePendingResume(58723040)) goto L_3800AE0;
                if (Recomp.TakePendingResume(58723052)) goto L_3800AEC;
                if (Recomp.TakePendingResume(58723058)) goto L_3800AF2;
                if (Recomp.TakePendingResume(58723064)) goto L_3800AF8;
                if (Recomp.TakePendingResume(58723068)) goto L_3800AFC;
                if (Recomp.TakePendingResume(58723072)) goto L_3800B00;
                if (Recomp.TakePendingResume(58723078)) goto L_3800B06;
                if (Recomp.TakePendingResume(58723114)) goto L_3800B2A;
                if (Recomp.TakePendingResume(58723122)) goto L_3800B32;
                if (Recomp.TakePendingResume(58723124)) goto L_3800B34;
                if (Recomp.TakePendingResume(58723132)) goto L_3800B3C;
                if (Recomp.TakePendingResume(58723148)) goto L_3800B4C;
                if (Recomp.TakePendingResume(58723150)) goto L_3800B4E;
                if (Recomp.TakePendingResume(58723210)) goto L_3800B8A;
                if (Recomp.TakePendingResume(58723218)) goto L_3800B92;
                if (Recomp.TakePendingResume(58723226)) goto L_3800B9A;
                if (Recomp.TakePendingResume(58723236)) goto L_3800BA4;
                if (Recomp.TakePendingResume(58723244)) goto L_3800BAC;
                if (Recomp.TakePendingResume(58723252)) goto L_3800BB4;
                if (Recomp.TakePendingResume(58723268)) goto L_3800BC4;
                if (Recomp.TakePendingResume(58723276)) goto L_3800BCC;
                if (Recomp.TakePendingResume(58723284)) goto L_3800BD4;
                if (Recomp.TakePendingResume(58723292)) goto L_3800BDC;
                if (Recomp.TakePendingResume(58723300)) goto L_3800BE4;
                if (Recomp.TakePendingResume(58723308)) goto L_3800BEC;
                if (Recomp.TakePendingResume(58723316)) goto L_3800BF4;
                if (Recomp.TakePendingResume(58723324)) goto L_3800BFC;
                if (Recomp.TakePendingResume(58723332)) goto L_3800C04;
                if (Recomp.TakePendingResume(58723340)) goto L_3800C0C;
                if (Recomp.TakePendingResume(58723380)) goto L_3800C34;
                if (Recomp.TakePendingResume(58723386)) goto L_3800C3A;
                if (Recomp.TakePendingResume(58723416)) goto L_3800C58;
                if (Recomp.TakePendingResume(58723422)) goto L_3800C5E;
                if (Recomp.TakePendingResume(58723424)) goto L_3800C60;
                if (Recomp.TakePendingResume(58723436)) goto L_3800C6C;
                if (Recomp.TakePendingResume(58723438)) goto L_3800C6E;
                if (Recomp.TakePendingResume(58723456)) goto L_3800C80;
                if (Recomp.TakePendingResume(58723472)) goto L_3800C90;
                if (Recomp.TakePendingResume(58723480)) goto L_3800C98;
                if (Recomp.TakePendingResume(58723488)) goto L_3800CA0;
                if (Recomp.TakePendingResume(58723498)) goto L_3800CAA;
                if (Recomp.TakePendingResume(58723514)) goto L_3800CBA;
                if (Recomp.TakePendingResume(58723516)) goto L_3800CBC;
                if (Recomp.TakePendingResume(58723524)) goto L_3800CC4;
                if (Recomp.TakePendingResume(58723526)) goto L_3800CC6;
                if (Recomp.TakePendingResume(58723534)) goto L_3800CCE;
                if (Recomp.TakePendingResume(58723556)) goto L_3800CE4;
                if (Recomp.TakePendingResume(58723558)) goto L_3800CE6;
                if (Recomp.TakePendingResume(58723564)) goto L_3800CEC;
                if (Recomp.TakePendingResume(58723568)) goto L_3800CF0;
                if (Recomp.TakePendingResume(58723572)) goto L_3800CF4;
                if (Recomp.TakePendingResume(58723578)) goto L_3800CFA;
                if (Recomp.TakePendingResume(58723588)) goto L_3800D04;
                if (Recomp.TakePendingResume(58723590)) goto L_3800D06;
                if (Recomp.TakePendingResume(58723598)) goto L_3800D0E;
                if (Recomp.TakePendingResume(58723610)) goto L_3800D1A;
                if (Recomp.TakePendingResume(58723668)) goto L_3800D54;
                if (Recomp.TakePendingResume(58723672)) goto L_3800D58;
                if (Recomp.TakePendingResume(58723678)) goto L_3800D5E;
                if (Recomp.TakePendingResume(58723682)) goto L_3800D62;
                if (Recomp.TakePendingResume(58723690)) goto L_3800D6A;
                if (Recomp.TakePendingResume(58723698)) goto L_3800D72;
                if (Recomp.TakePendingResume(58723702)) goto L_3800D76;
                if (Recomp.TakePendingResume(58723706)) goto L_3800D7A;
                if (Recomp.TakePendingResume(58723708)) goto L_3800D7C;
                if (Recomp.TakePendingResume(58723718)) goto L_3800D86;
                if (Recomp.TakePendingResume(58723720)) goto L_3800D88;
                if (Recomp.TakePendingResume(58723732)) goto L_3800D94;
                if (Recomp.TakePendingResume(58723742)) goto L_3800D9E;
                if (Recomp.TakePendingResume(58723756)) goto L_3800DAC;
                if (Recomp.TakePendingResume(58723760)) goto L_3800DB0;
                if (Recomp.TakePendingResume(58723772)) goto L_3800DBC;
                if (Recomp.TakePendingResume(58723774)) goto L_3800DBE;
                if (Recomp.TakePendingResume(58723786)) goto L_3800DCA;
                if (Recomp.TakePendingResume(58723790)) goto L_3800DCE;
                if (Recomp.TakePendingResume(58723800)) goto L_3800DD8;
                if (Recomp.TakePendingResume(58723806)) goto L_3800DDE;
                if (Recomp.TakePendingResume(58723818)) goto L_3800DEA;
                if (Recomp.TakePendingResume(58723824)) goto L_3800DF0;
                if (Recomp.TakePendingResume(58723836)) goto L_3800DFC;
                if (Recomp.TakePendingResume(58723842)) goto L_3800E02;
                if (Recomp.TakePendingResume(58723854)) goto L_3800E0E;
                if (Recomp.TakePendingResume(58723860)) goto L_3800E14;
                if (Recomp.TakePendingResume(58723872)) goto L_3800E20;
                if (Recomp.TakePendingResume(58723878)) goto L_3800E26;
                if (Recomp.TakePendingResume(58723890)) goto L_3800E32;
                if (Recomp.TakePendingResume(58723896)) goto L_3800E38;
                if (Recomp.TakePendingResume(58723924)) goto L_3800E54;
                if (Recomp.TakePendingResume(58723958)) goto L_3800E76;
                if (Recomp.TakePendingResume(58723994)) goto L_3800E9A;
                if (Recomp.TakePendingResume(58724014)) goto L_3800EAE;
                if (Recomp.TakePendingResume(58724020)) goto L_3800EB4;
                if (Recomp.TakePendingResume(58724036)) goto L_3800EC4;
                if (Recomp.TakePendingResume(58724038)) goto L_3800EC6;
                if (Recomp.TakePendingResume(58724048)) goto L_3800ED0;
                if (Recomp.TakePendingResume(58724056)) goto L_3800ED8;
                if (Recomp.TakePendingResume(58724068)) goto L_3800EE4;
                if (Recomp.TakePendingResume(58724078)) goto L_3800EEE;
                if (Recomp.TakePendingResume(58724080)) goto L_3800EF0;
            }
            // Cycles are charged at the head of each block before any event check, so HandleEvents
            // sees the block's full cost.
            NTRModern.ARM7.Scheduler.Cycles += 16;
            // NoteBlock records the block address before the event check. HandleEvents runs only
            // once the running cycle count has reached the scheduler's next event time, so events
            // are serviced at block heads rather than mid-block.
            Recomp.NoteBlock(ctx, 58722204);
            if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent) Recomp.HandleEvents(ctx, 58722204);
            uint sp = ctx.R13;
            // frame is the lowest address of the six-word push: six registers of four bytes each
            // is 24. For example, an incoming SP of 0x1000 gives frame 0xFE8, and the saved R14
            // lands at 0xFFC.
            uint frame = sp - 24;
            // Pushes R3..R7 and R14 as six words below SP, lowest register at the lowest address,
            // which the epilogue pops in the same order.
            Memory.Write32(frame, ctx.R3);
            Memory.Write32(frame + 4u, ctx.R4);
            Memory.Write32(frame + 8u, ctx.R5);
            Memory.Write32(frame + 12u, ctx.R6);
            Memory.Write32(frame + 16u, ctx.R7);
            Memory.Write32(frame + 20u, ctx.R14);
            // SequentialSaving gives the cycles saved because the six stores hit consecutive words
            // from frame upward. Subtracting it after the stores charges the push as one burst
            // instead of six separate accesses.
            NTRModern.ARM7.Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 6);
            // SP is lowered only after the stores. The stores use frame, which was computed from
            // the incoming SP, so the order does not change any address.
            ctx.R13 = sp - 24;
            // 104 bytes of locals. sp+8 and sp+12 are R0 and R1 from the caller, sp+16..28 hold
            // per-command scratch, sp+32 the index, sp+36 the pending flag, sp+40..84 pointers and
            // masks, and sp+88 a scratch buffer. sp+0 and sp+4 are outgoing stack arguments.
            ctx.R13 = ctx.R13 - 104;
            Memory.Write32(ctx.R13 + 8u, ctx.R0);
            // R0 is zeroed and stored as the pending flag at sp+36. A track that ends its turn at
            // L_3800EC4 sets the flag to 1, and the epilogue turns a flag still at 0 into the
            // return value 1.
            ctx.R0 = 0;
            Memory.Write32(ctx.R13 + 36u, ctx.R0);
            // A flag-setting move of 0, matching the ARM flags after the sequence.
            res = 0;
            ctx.N = (int)res < 0;
            ctx.Z = res == 0;
            ctx.R0 = res;
            Memory.Write32(ctx.R13 + 12u, ctx.R1);
            // The index at sp+32 starts at 0 from the same zeroed R0. L_3800ED8 raises it and
            // loops back while it is below 16, so the body runs for indices 0 through 15.
            Memory.Write32(ctx.R13 + 32u, ctx.R0);
        // Loop head for track index sp+32, which runs 0..15. Every path per index ends at
        // L_3800ED8, which increments the index. Resume points inside the body expect sp+8, sp+12
        // and sp+32 to already hold their values.
        L_38007AC: // 0x038007AC
            NTRModern.ARM7.Scheduler.Cycles += 12;
            Recomp.NoteBlock(ctx, 58722220);
            if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent) Recomp.HandleEvents(ctx, 58722220);
            // FUN_03800608 gets the context pointer and the index and returns a track pointer, or
            // 0 when that index has no track.
            ctx.R0 = Loads.Word(ctx.R13 + 8);
            // The index is reloaded from the frame rather than kept in a register, because R0 to
            // R3 are not preserved across the nested calls made in the body.
            ctx.R1 = Loads.Word(ctx.R13 + 32);
            NTRModern.ARM7.Scheduler.Cycles += 4;
            // Link values are the next label's address plus 1, marking a Thumb return. For
            // example, 0x038007B5 returns to L_38007B4.
            ctx.R14 = 0x038007B5;
            // The call is bracketed by PushActiveCall, which carries the key of L_38007B4 (the
            // label it returns to), and by PopActiveCall. TryResumeAt below tests the same key.
            // Every later call in this routine follows the same pattern with its own return label.
            Recomp.PushActiveCall(58722228);
            Funcs.FUN_03800608(ctx);
            Recomp.PopActiveCall();
            // When the callee is unwinding, execution continues here only if the unwinder targets
            // this return point. Otherwise it returns so outer frames can be searched.
            if (Recomp.IsUnwinding) if (Recomp.TryResumeAt(58722228)) goto L_38007B4; else return;
        // R4 holds the track pointer for the rest of this iteration. All offsets written as
        // track+N below are relative to it.
        L_38007B4: // 0x038007B4
            NTRModern.ARM7.Scheduler.Cycles += 4;
            // A zero return means the slot is empty. R4 receives the value either way, and the
            // empty case goes to L_38007BE, which continues straight to the index increment.
            ctx.Z = ctx.R0 == 0;
            ctx.R4 = ctx.R0;
            if (ctx.Z)
            {
                NTRModern.ARM7.Scheduler.Cycles += 4;
                goto L_38007BE;
            }
            NTRModern.ARM7.Scheduler.Cycles += 8;
            // A track whose word at +40 is 0 is skipped with no countdown and no command reading.
            ctx.R0 = Loads.Word(ctx.R4 + 40);
            ctx.Z = ctx.R0 == 0;
            if (!ctx.Z)
            {
                NTRModern.ARM7.Scheduler.Cycles += 4;
                goto L_38007C0;
            }
        L_38007BE: // 0x038007BE
            NTRModern.ARM7.Scheduler.Cycles += 2;
            // Skipped slots reach the increment without touching sp+36 and without calling
            // FUN_03800628. An empty or inactive slot therefore cannot change the return value.
            NTRModern.ARM7.Scheduler.Cycles += 4;
            goto L_3800ED8;
        L_38007C0: // 0x038007C0
            NTRModern.ARM7.Scheduler.Cycles += 6;
            // The word at track+60 heads a singly linked list of channels. Each node links to the
            // next through its word at +80, and 0 ends the list.
            ctx.R0 = Loads.Word(ctx.R4 + 60);
            // Entering at the null test of L_38007E4 means an empty list runs no countdown at all.
            NTRModern.ARM7.Scheduler.Cycles += 4;
            goto L_38007E4;
        // Per-channel countdowns run before any command of the track is read. A channel added by
        // this call's notes is not counted down until the next call.
        L_38007C4: // 0x038007C4
            NTRModern.ARM7.Scheduler.Cycles += 8;
            Recomp.NoteBlock(ctx, 58722244);
            if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent) Recomp.HandleEvents(ctx, 58722244);
            // R0 walks the channel list node by node. Word +52 of the node is that channel's own
            // countdown.
            ctx.R1 = Loads.Word(ctx.R0 + 52);
            // The lhs/rhs/res triple stands for CMP R1,#0. The branch below is the signed
            // less-or-equal test: Z set, or N different from V.
            lhs = ctx.R1;
            rhs = 0;
            res = lhs - rhs;
            ctx.N = (int)res < 0;
            ctx.Z = res == 0;
            ctx.V = (int)((lhs ^ rhs) & (lhs ^ res)) < 0;
            // The word at +52 is decremented only while it is signed positive. It stops at 0 and
            // never goes below.
            if (ctx.Z || ctx.N != ctx.V)
            {
                NTRModern.ARM7.Scheduler.Cycles += 4;
                goto L_38007CE;
            }
            NTRModern.ARM7.Scheduler.Cycles += 4;
            // For example, a count of 3 is stored as 2. At 1 it is stored as 0, and the test above
            // then skips it on every later call.
            ctx.R1 = ctx.R1 - 1;
            Memory.Write32(ctx.R0 + 52u, ctx.R1);
        L_38007CE: // 0x038007CE
            NTRModern.ARM7.Scheduler.Cycles += 10;
            // Bit 2 of channel byte 3 freezes the counter at +20. While the bit is clear, +20
            // climbs by one per call until it reaches the signed limit at +24. A limit of -1 never
            // lets it move.
            ctx.R1 = Memory.Read8(ctx.R0 + 3u);
            // Shifting left 29 and then right 31 isolates bit 2. Byte 3 = 0x04 gives 0x80000000
            // and then 1, while 0x03 gives 0x60000000 and then 0.
            ctx.R1 = ctx.R1 << 29;
            res = ctx.R1 >> 31;
            ctx.Z = res == 0;
            ctx.R1 = res;
            if (!ctx.Z)
            {
                NTRModern.ARM7.Scheduler.Cycles += 4;
                goto L_38007E2;
            }
            NTRModern.ARM7.Scheduler.Cycles += 12;
            // Both words are compared as signed values. For example, +20 = 3 and +24 = 10 gives a
            // negative difference with no overflow, so N differs from V and +20 becomes 4. With
            // +20 = 10 the difference is 0, N equals V, and +20 stays.
            ctx.R2 = Loads.Word(ctx.R0 + 20);
            ctx.R1 = Loads.Word(ctx.R0 + 24);
            lhs = ctx.R2;
            rhs = ctx.R1;
            res = lhs - rhs;
            ctx.N = (int)res < 0;
            ctx.V = (int)((lhs ^ rhs) & (lhs ^ res)) < 0;
            if (ctx.N == ctx.V)
            {
                NTRModern.ARM7.Scheduler.Cycles += 4;
                goto L_38007E2;
            }
            NTRModern.ARM7.Scheduler.Cycles += 4;
            ctx.R1 = ctx.R2 + 1;
            Memory.Write32(ctx.R0 + 20u, ctx.R1);
        L_38007E2: // 0x038007E2
            NTRModern.ARM7.Scheduler.Cycles += 4;
            // Word +80 is the next node. Loading it into R0 moves the walk on, and a 0 ends the
            // walk at L_38007E4.
            ctx.R0 = Loads.Word(ctx.R0 + 80);
        L_38007E4: // 0x038007E4
            NTRModern.ARM7.Scheduler.Cycles += 4;
            ctx.Z = ctx.R0 == 0;
            if (!ctx.Z)
            {
                NTRModern.ARM7.Scheduler.Cycles += 4;
                goto L_38007C4;
            }
            NTRModern.ARM7.Scheduler.Cycles += 10;
            // Bit 4 of track byte 0 holds the track. While it is set and the channel list is
            // non-empty, the track stays pending and reads nothing.
            ctx.R1 = Memory.Read8(ctx.R4);
            // Shifting left 27 and then right 31 isolates bit 4. For example, byte 0x18 gives
            // 0xC0000000 and then 1, so the hold path below runs.
            ctx.R0 = ctx.R1 << 27;
            res = ctx.R0 >> 31;
            ctx.Z = res == 0;
            ctx.R0 = res;
            if (ctx.Z)
            {
                NTRModern.ARM7.Scheduler.Cycles += 4;
                goto L_38007FE;
            }
            NTRModern.ARM7.Scheduler.Cycles += 8;
            // The list head is read again because R0 was used as the walk pointer and now holds 0.
            ctx.R0 = Loads.Word(ctx.R4 + 60);
            ctx.Z = ctx.R0 == 0;
            if (!ctx.Z)
            {
                // A held track that still has channels goes to L_3800EC4. There it is marked
                // pending without a call to FUN_03800628 and without its wait being counted down.
                NTRModern.ARM7.Scheduler.Cycles += 2;
                NTRModern.ARM7.Scheduler.Cycles += 4;
                goto L_3800EC4;
            }
            NTRModern.ARM7.Scheduler.Cycles += 4;
        L_38007F8: // 0x038007F8
            NTRModern.ARM7.Scheduler.Cycles += 6;
            // Once the list has emptied, the hold bit 4 is cleared and the track proceeds to its
            // wait as usual.
            ctx.R0 = 16;
            // R1 still holds track byte 0 as it was read before the list check, and 16 is bit 4.
            // Only the low 8 bits of the result are written back.
            ctx.R1 = ctx.R1 & ~ctx.R0;
            Memory.Write8(ctx.R4, (byte)ctx.R1);
        L_38007FE: // 0x038007FE
            NTRModern.ARM7.Scheduler.Cycles += 8;
            // The word at track+32 is the wait. A positive wait is decremented. If it is still
            // positive the track stays pending this call. When it reaches 0, or was 0 or negative,
            // commands are read.
            ctx.R0 = Loads.Word(ctx.R4 + 32);
            lhs = ctx.R0;
            rhs = 0;
            res = lhs - rhs;
            ctx.N = (int)res < 0;
            ctx.Z = res == 0;
            ctx.C = lhs >= rhs;
            ctx.V = (int)((lhs ^ rhs) & (lhs ^ res)) < 0;
            // A wait of 0 or below skips the decrement. A negative wait is left as it was and
            // stays nonzero, so the test at L_3800EB4 sends the track to L_3800EC4 and no command
            // is read.
            if (ctx.Z || ctx.N != ctx.V)
            {
                NTRModern.ARM7.Scheduler.Cycles += 4;
                goto L_380080E;
            }
            NTRModern.ARM7.Scheduler.Cycles += 8;
            // For example, a wait of 3 is stored as 2 and the track stays pending. A wait of 1 is
            // stored as 0, and command reading starts in this same call.
            ctx.R0 = ctx.R0 - 1;
            Memory.Write32(ctx.R4 + 32u, ctx.R0);
            lhs = ctx.R0;
            rhs = 0;
            res = lhs - rhs;
            ctx.N = (int)res < 0;
            ctx.Z = res == 0;
            ctx.C = lhs >= rhs;
            ctx.V = (int)((lhs ^ rhs) & (lhs ^ res)) < 0;
            if (!(ctx.Z || ctx.N != ctx.V))
            {
                NTRModern.ARM7.Scheduler.Cycles += 2;
                NTRModern.ARM7.Scheduler.Cycles += 4;
                goto L_3800EC4;
            }
            NTRModern.ARM7.Scheduler.Cycles += 4;
        L_380080E: // 0x0380080E
            NTRModern.ARM7.Scheduler.Cycles += 8;
            // FUN_03800424 receives the word at track+40 before the first command of this call is
            // read.
            ctx.R0 = Loads.Word(ctx.R4 + 40);
            NTRModern.ARM7.Scheduler.Cycles += 4;
            ctx.R14 = 0x03800815;
            Recomp.PushActiveCall(58722324);
            Funcs.FUN_03800424(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding) if (Recomp.TryResumeAt(58722324)) goto L_3800814; else return;
        L_3800814: // 0x03800814
            NTRModern.ARM7.Scheduler.Cycles += 50;
            // sp+40 holds the address of the call-depth byte at track+59, so the call, loop and
            // return handlers can update it through one pointer.
            ctx.R0 = ctx.R4;
            Memory.Write32(ctx.R13 + 40u, ctx.R0);
            ctx.R0 = ctx.R0 + 59;
            Memory.Write32(ctx.R13 + 40u, ctx.R0);
            // Fixed masks used later. sp+44 = 4 for channel byte 3 bit 2. sp+52 = 2, sp+56 = 8 and
            // sp+60 = 32 for track byte 0 bits 1, 3 and 5. sp+64..sp+84 all hold 64, the condition
            // bit 6 written by every comparison.
            ctx.R0 = 4;
            Memory.Write32(ctx.R13 + 44u, ctx.R0);
            ctx.R0 = 64;
            Memory.Write32(ctx.R13 + 84u, ctx.R0);
            Memory.Write32(ctx.R13 + 80u, ctx.R0);
            Memory.Write32(ctx.R13 + 76u, ctx.R0);
            Memory.Write32(ctx.R13 + 72u, ctx.R0);
            Memory.Write32(ctx.R13 + 68u, ctx.R0);
            Memory.Write32(ctx.R13 + 64u, ctx.R0);
            ctx.R0 = 32;
            Memory.Write32(ctx.R13 + 60u, ctx.R0);
            ctx.R0 = 8;
            Memory.Write32(ctx.R13 + 56u, ctx.R0);
            ctx.R0 = 2;
            Memory.Write32(ctx.R13 + 52u, ctx.R0);
            // sp+48 = 0x10000 is the exclusive upper bound for command 129's operand at L_3800A88.
            ctx.R0 = 0xFFFF;
            ctx.R0 = ctx.R0 + 1;
            Memory.Write32(ctx.R13 + 48u, ctx.R0);
            NTRModern.ARM7.Scheduler.Cycles += 4;
            // The first pass enters at the loop test, not at the loop head. A nonzero wait or a
            // set hold bit therefore stops the track here before any byte is read.
            goto L_3800EB4;
        // Head of the per-command loop. sp+20 is the "execute" flag, reset to 1 for every command.
        // R5 is reset to 0 and records whether a 160 or 161 prefix chose a read mode for the
        // operand.
        L_3800842: // 0x03800842
            NTRModern.ARM7.Scheduler.Cycles += 12;
            Recomp.NoteBlock(ctx, 58722370);
            if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent) Recomp.HandleEvents(ctx, 58722370);
            ctx.R0 = 1;
            Memory.Write32(ctx.R13 + 20u, ctx.R0);
            // Adding 0 to R4 with flags stands for the flag-setting move that passes the track
            // pointer in R0. Its flag results are not tested before the call. The same pattern
            // recurs before each call that takes the track or the channel.
            lhs = ctx.R4;
            rhs = 0;
            res = lhs + rhs;
            ctx.C = res < lhs;
            ctx.V = (int)((lhs ^ res) & (rhs ^ res)) < 0;
            ctx.R0 = res;
            res = 0;
            ctx.N = (int)res < 0;
            ctx.Z = res == 0;
            ctx.R5 = res;
            NTRModern.ARM7.Scheduler.Cycles += 4;
            ctx.R14 = 0x0380084F;
            Recomp.PushActiveCall(58722382);
            // FUN_038000F0 is called with the track pointer, and its R0 result is taken as the
            // next byte. Each prefix below calls it again, so with 162, 160 and 161 all present
            // one command takes four bytes before its operand.
            Funcs.FUN_038000F0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding) if (Recomp.TryResumeAt(58722382)) goto L_380084E; else return;
        L_380084E: // 0x0380084E
            NTRModern.ARM7.Scheduler.Cycles += 6;
            // Prefix 162 makes the next command conditional. Its execute flag becomes bit 6 of
            // track byte 0, which only the comparison commands write. Prefixes are tested in the
            // fixed order 162, 160, 161. For example, 162 then 160 then a command is honoured. A
            // 162 that follows a 160 is not a prefix: 162 & 240 = 160 falls into the ignored group
            // at L_3800A44.
            ctx.R6 = ctx.R0;
            res = ctx.R6 - 162;
            ctx.Z = res == 0;
            if (!ctx.Z)
            {
                NTRModern.ARM7.Scheduler.Cycles += 4;
                goto L_3800864;
            }
            NTRModern.ARM7.Scheduler.Cycles += 6;
            lhs = ctx.R4;
            rhs = 0;
            res = lhs + rhs;
            ctx.N = (int)res < 0;
            ctx.Z = res == 0;
            ctx.C = res < lhs;
            ctx.V = (int)((lhs ^ res) & (rhs ^ res)) < 0;
            ctx.R0 = res;
            NTRModern.ARM7.Scheduler.Cycles += 4;
            ctx.R14 = 0x0380085B;
            Recomp.PushActiveCall(58722394);
            Funcs.FUN_038000F0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding) if (Recomp.TryResumeAt(58722394)) goto L_380085A; else return;
        L_380085A: // 0x0380085A
            NTRModern.ARM7.Scheduler.Cycles += 12;
            // Shifting left 25 and then right 31 isolates bit 6. A byte of 0x40 gives 1 and lets
            // the command run, while 0x00 gives 0. Most handlers still read their operands before
            // they test sp+20.
            ctx.R6 = ctx.R0;
            ctx.R0 = Memory.Read8(ctx.R4);
            ctx.R0 = ctx.R0 << 25;
            ctx.R0 = ctx.R0 >> 31;
            Memory.Write32(ctx.R13 + 20u, ctx.R0);
        L_3800864: // 0x03800864
            NTRModern.ARM7.Scheduler.Cycles += 4;
            // Prefix 160 reads the next command and stores read mode 3 at sp+16. That value
            // replaces the default mode passed as R2 to FUN_03800488 for this command's operand.
            res = ctx.R6 - 160;
            ctx.Z = res == 0;
            if (!ctx.Z)
            {
                NTRModern.ARM7.Scheduler.Cycles += 4;
                goto L_3800876;
            }
            NTRModern.ARM7.Scheduler.Cycles += 6;
            lhs = ctx.R4;
            rhs = 0;
            res = lhs + rhs;
            ctx.N = (int)res < 0;
            ctx.Z = res == 0;
            ctx.C = res < lhs;
            ctx.V = (int)((lhs ^ res) & (rhs ^ res)) < 0;
            ctx.R0 = res;
            NTRModern.ARM7.Scheduler.Cycles += 4;
            ctx.R14 = 0x0380086F;
            Recomp.PushActiveCall(58722414);
            Funcs.FUN_038000F0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding) if (Recomp.TryResumeAt(58722414)) goto L_380086E; else return;
        L_380086E: // 0x0380086E
            NTRModern.ARM7.Scheduler.Cycles += 8;
            ctx.R6 = ctx.R0;
            ctx.R0 = 3;
            Memory.Write32(ctx.R13 + 16u, ctx.R0);
            ctx.R5 = 1;
        L_3800876: // 0x03800876
            NTRModern.ARM7.Scheduler.Cycles += 4;
            // Prefix 161 works like 160 but stores read mode 4.
            res = ctx.R6 - 161;
            ctx.Z = res == 0;
            if (!ctx.Z)
            {
                NTRModern.ARM7.Scheduler.Cycles += 4;
                goto L_3800888;
            }
            NTRModern.ARM7.Scheduler.Cycles += 6;
            lhs = ctx.R4;
            rhs = 0;
            res = lhs + rhs;
            ctx.N = (int)res < 0;
            ctx.Z = res == 0;
            ctx.C = res < lhs;
            ctx.V = (int)((lhs ^ res) & (rhs ^ res)) < 0;
            ctx.R0 = res;
            NTRModern.ARM7.Scheduler.Cycles += 4;
            ctx.R14 = 0x03800881;
            Recomp.PushActiveCall(58722432);
            Funcs.FUN_038000F0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding) if (Recomp.TryResumeAt(58722432)) goto L_3800880; else return;
        L_3800880: // 0x03800880
            NTRModern.ARM7.Scheduler.Cycles += 8;
            ctx.R6 = ctx.R0;
            // Prefixes 160 and 161 can both be present only in that order, and the later one wins
            // by overwriting sp+16, so 160 then 161 leaves mode 4. A 160 after a 161 is not tested
            // again and falls into the ignored group.
            ctx.R0 = 4;
            Memory.Write32(ctx.R13 + 16u, ctx.R0);
            ctx.R5 = 1;
        L_3800888: // 0x03800888
            NTRModern.ARM7.Scheduler.Cycles += 6;
            // Bytes 0..127 are notes. Bytes 128 and up are dispatched on their high nibble at
            // L_3800A2E.
            ctx.R0 = 128;
            // ANDing with 128 tests bit 7. For example, 0x3C = 60 is a note and 0x90 = 144 is a
            // command.
            res = ctx.R0 & ctx.R6;
            ctx.Z = res == 0;
            if (!ctx.Z)
            {
                NTRModern.ARM7.Scheduler.Cycles += 2;
                NTRModern.ARM7.Scheduler.Cycles += 4;
                goto L_3800A2E;
            }
            NTRModern.ARM7.Scheduler.Cycles += 4;
        L_3800890: // 0x03800890
            NTRModern.ARM7.Scheduler.Cycles += 6;
            lhs = ctx.R4;
            rhs = 0;
            res = lhs + rhs;
            ctx.N = (int)res < 0;
            ctx.Z = res == 0;
            ctx.C = res < lhs;
            ctx.V = (int)((lhs ^ res) & (rhs ^ res)) < 0;
            ctx.R0 = res;
            NTRModern.ARM7.Scheduler.Cycles += 4;
            ctx.R14 = 0x03800897;
            Recomp.PushActiveCall(58722454);
            Funcs.FUN_038000F0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding) if (Recomp.TryResumeAt(58722454)) goto L_3800896; else return;
        L_3800896: // 0x03800896
            NTRModern.ARM7.Scheduler.Cycles += 6;
            // sp+24 keeps the byte read right after the note, which is passed to channel setup as
            // R2. An existing channel takes it as byte 9.
            Memory.Write32(ctx.R13 + 24u, ctx.R0);
            // sp+16 is read only when R5 is nonzero, and R5 is set to 1 only together with sp+16.
            // The slot therefore never needs initialising on entry.
            ctx.Z = ctx.R5 == 0;
            if (!ctx.Z)
            {
                NTRModern.ARM7.Scheduler.Cycles += 6;
                ctx.R2 = Loads.Word(ctx.R13 + 16);
                NTRModern.ARM7.Scheduler.Cycles += 4;
                goto L_38008A2;
            }
            NTRModern.ARM7.Scheduler.Cycles += 4;
        L_38008A0: // 0x038008A0
            NTRModern.ARM7.Scheduler.Cycles += 2;
            // Notes and command 128/129 read their operand in mode 2 unless a 160 or 161 prefix
            // chose another.
            ctx.R2 = 2;
        L_38008A2: // 0x038008A2
            NTRModern.ARM7.Scheduler.Cycles += 10;
            // FUN_03800488 gets the track in R0, the context pointer in R1 and the read mode in
            // R2. The default mode depends on the group: 2 for notes and the 128 group, 0 for the
            // 192 and 208 table groups, and 1 for the 176 and 224 groups.
            ctx.R1 = Loads.Word(ctx.R13 + 8);
            lhs = ctx.R4;
            rhs = 0;
            res = lhs + rhs;
            ctx.N = (int)res < 0;
            ctx.Z = res == 0;
            ctx.C = res < lhs;
            ctx.V = (int)((lhs ^ res) & (rhs ^ res)) < 0;
            ctx.R0 = res;
            NTRModern.ARM7.Scheduler.Cycles += 4;
            ctx.R14 = 0x038008AB;
            Recomp.PushActiveCall(58722474);
            // FUN_03800488 returns the note length in R7. It is later used as the wait, as the
            // channel length, and in the +24 limit.
            Funcs.FUN_03800488(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding) if (Recomp.TryResumeAt(58722474)) goto L_38008AA; else return;
        L_38008AA: // 0x038008AA
            NTRModern.ARM7.Scheduler.Cycles += 18;
            ctx.R7 = ctx.R0;
            ctx.R0 = 19;
            // Track byte 19 is a signed transpose added to every note. It is set by one of the
            // table commands, for example -12 stored as 244.
            ctx.R0 = (uint)(sbyte)Memory.Read8(ctx.R4 + ctx.R0);
            ctx.R6 = ctx.R6 + ctx.R0;
            // If the command was made conditional and the flag was 0, the note's operands are
            // already consumed. The note is then dropped with no clamp, no channel, no note store
            // and no wait.
            ctx.R0 = Loads.Word(ctx.R13 + 20);
            ctx.Z = ctx.R0 == 0;
            if (ctx.Z)
            {
                NTRModern.ARM7.Scheduler.Cycles += 2;
                NTRModern.ARM7.Scheduler.Cycles += 4;
                goto L_3800EB4;
            }
            NTRModern.ARM7.Scheduler.Cycles += 4;
        L_38008BA: // 0x038008BA
            NTRModern.ARM7.Scheduler.Cycles += 4;
            // Notes are clamped to 0..127 after transposing. For example, 120 + 12 = 132 gives
            // 127, and 5 - 12 = -7 gives 0.
            lhs = ctx.R6;
            rhs = 0;
            res = lhs - rhs;
            ctx.N = (int)res < 0;
            ctx.V = (int)((lhs ^ rhs) & (lhs ^ res)) < 0;
            if (ctx.N != ctx.V)
            {
                NTRModern.ARM7.Scheduler.Cycles += 4;
                ctx.R6 = 0;
                NTRModern.ARM7.Scheduler.Cycles += 4;
                goto L_38008C8;
            }
            NTRModern.ARM7.Scheduler.Cycles += 4;
        L_38008C2: // 0x038008C2
            NTRModern.ARM7.Scheduler.Cycles += 4;
            lhs = ctx.R6;
            rhs = 127;
            res = lhs - rhs;
            ctx.N = (int)res < 0;
            ctx.Z = res == 0;
            ctx.V = (int)((lhs ^ rhs) & (lhs ^ res)) < 0;
            if (ctx.Z || ctx.N != ctx.V)
            {
                NTRModern.ARM7.Scheduler.Cycles += 4;
                goto L_38008C8;
            }
            NTRModern.ARM7.Scheduler.Cycles += 2;
            ctx.R6 = 127;
        L_38008C8: // 0x038008C8
            NTRModern.ARM7.Scheduler.Cycles += 10;
            // Bit 2 of track byte 0 suppresses sounding. The note still updates byte 20 and can
            // still set the wait at L_3800A18.
            ctx.R1 = Memory.Read8(ctx.R4);
            ctx.R0 = ctx.R1 << 29;
            res = ctx.R0 >> 31;
            ctx.Z = res == 0;
            ctx.R0 = res;
            if (!ctx.Z)
            {
                NTRModern.ARM7.Scheduler.Cycles += 4;
                goto L_380090A;
            }
            NTRModern.ARM7.Scheduler.Cycles += 8;
            // The caller's R1, saved at sp+12, gates new sounding. When it is 0, notes only update
            // state and waits.
            ctx.R0 = Loads.Word(ctx.R13 + 12);
            ctx.Z = ctx.R0 == 0;
            if (ctx.Z)
            {
                NTRModern.ARM7.Scheduler.Cycles += 4;
                goto L_380090A;
            }
            NTRModern.ARM7.Scheduler.Cycles += 8;
            // Bit 3 of track byte 0 selects reuse. The head channel at track+60 is retuned in
            // place: note into byte 8, velocity into byte 9. No new channel is requested.
            ctx.R0 = ctx.R1 << 28;
            ctx.R5 = 0;
            res = ctx.R0 >> 31;
            ctx.Z = res == 0;
            ctx.R0 = res;
            if (ctx.Z)
            {
                NTRModern.ARM7.Scheduler.Cycles += 4;
                goto L_38008EA;
            }
            NTRModern.ARM7.Scheduler.Cycles += 8;
            ctx.R5 = Loads.Word(ctx.R4 + 60);
            ctx.Z = ctx.R5 == 0;
            if (ctx.Z)
            {
                NTRModern.ARM7.Scheduler.Cycles += 4;
                goto L_38008EA;
            }
            NTRModern.ARM7.Scheduler.Cycles += 8;
            Memory.Write8(ctx.R5 + 8u, (byte)ctx.R6);
            ctx.R0 = Loads.Word(ctx.R13 + 24);
            Memory.Write8(ctx.R5 + 9u, (byte)ctx.R0);
        L_38008EA: // 0x038008EA
            NTRModern.ARM7.Scheduler.Cycles += 4;
            // A reused channel skips allocation but still gets the parameters applied from
            // L_3800994 onward.
            ctx.Z = ctx.R5 == 0;
            if (!ctx.Z)
            {
                NTRModern.ARM7.Scheduler.Cycles += 4;
                goto L_3800994;
            }
            NTRModern.ARM7.Scheduler.Cycles += 22;
            // FUN_03800FBC gets the context's word +32, the halfword at track+2, the note, and
            // sp+90 as an output buffer. It returns 0 when nothing is found for the note.
            ctx.R0 = Loads.Word(ctx.R13 + 8);
            ctx.R3 = ctx.R13 + 88;
            ctx.R0 = Loads.Word(ctx.R0 + 32);
            // R1 is the zero-extended halfword at track+2, the field that command 129 writes at
            // L_3800A88.
            ctx.R1 = Loads.Halfword(ctx.R4 + 2);
            ctx.R2 = ctx.R6;
            lhs = ctx.R3;
            rhs = 2;
            res = lhs + rhs;
            ctx.N = (int)res < 0;
            ctx.Z = res == 0;
            ctx.C = res < lhs;
            ctx.V = (int)((lhs ^ res) & (rhs ^ res)) < 0;
            ctx.R3 = res;
            NTRModern.ARM7.Scheduler.Cycles += 4;
            ctx.R14 = 0x038008FF;
            Recomp.PushActiveCall(58722558);
            Funcs.FUN_03800FBC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding) if (Recomp.TryResumeAt(58722558)) goto L_38008FE; else return;
        L_38008FE: // 0x038008FE
            NTRModern.ARM7.Scheduler.Cycles += 4;
            // A zero result sends the note to L_380090A, which only branches on to L_3800A18.
            // Nothing is sounded, but byte 20 is still stored and the wait can still be set.
            ctx.Z = ctx.R0 == 0;
            if (ctx.Z)
            {
                NTRModern.ARM7.Scheduler.Cycles += 4;
                goto L_380090A;
            }
            NTRModern.ARM7.Scheduler.Cycles += 10;
            ctx.R0 = ctx.R13 + 88;
            // The byte at sp+90 selects the mask. Values 0..4 go through the jump table and
            // anything larger skips the note at L_3800A18.
            ctx.R0 = Memory.Read8(ctx.R0 + 2u);
            lhs = ctx.R0;
            rhs = 4;
            res = lhs - rhs;
            ctx.Z = res == 0;
            ctx.C = lhs >= rhs;
            // The unsigned compare with 4 sends 0 to 4 to the table (C clear or Z set). For
            // example, 5 falls through into L_380090A and the note is not sounded.
            if (!ctx.C || ctx.Z)
            {
                NTRModern.ARM7.Scheduler.Cycles += 4;
                goto L_380090C;
            }
        L_380090A: // 0x0380090A
            NTRModern.ARM7.Scheduler.Cycles += 2;
            NTRModern.ARM7.Scheduler.Cycles += 4;
            goto L_3800A18;
        L_380090C: // 0x0380090C
            NTRModern.ARM7.Scheduler.Cycles += 14;
            // Thumb jump table. The signed halfword at 58722584 + 2*index is added to 58722586.
            // For example, index 2 reads the halfword at 58722588. A target outside the four
            // listed cases throws SwitchError.
            ctx.R0 = ctx.R0 + ctx.R0;
            ctx.R0 = ctx.R0 + 58722578;
            ctx.R0 = Loads.Halfword(ctx.R0 + 6u);
            // Shifting left 16 and then arithmetically right 16 sign-extends the entry. An entry
            // of 0xFFF0 becomes -16 and targets an address below the base.
            ctx.R0 = ctx.R0 << 16;
            ctx.R0 = (uint)((int)ctx.R0 >> 16);
            target = 58722586 + ctx.R0;
            NTRModern.ARM7.Scheduler.Cycles += CPUTiming.JumpCycles(target, true);
            // Bit 0 is cleared before matching, so targets tagged as Thumb compare equal to label
            // addresses. 58722840 is L_3800A18, so an index whose entry points there leaves the
            // note unsounded.
            switch (target & 0xFFFFFFFE)
            {
                case 58722594u:
                    goto L_3800922;
                case 58722598u:
                    goto L_3800926;
                case 58722604u:
                    goto L_380092C;
                case 58722840u:
                    goto L_3800A18;
                default:
                    throw Recomp.SwitchError("FUN_0380079C", 58722582, target);
            }
        L_3800922: // 0x03800922
            NTRModern.ARM7.Scheduler.Cycles += 8;
            // Mask 65535 keeps all sixteen bits of track halfword +30.
            ctx.R1 = 65535;
            NTRModern.ARM7.Scheduler.Cycles += 4;
            goto L_3800930;
        L_3800926: // 0x03800926
            NTRModern.ARM7.Scheduler.Cycles += 6;
            // 63 << 8 = 16128 (0x3F00) keeps bits 8..13 of track halfword +30.
            ctx.R1 = 63;
            ctx.R1 = ctx.R1 << 8;
            NTRModern.ARM7.Scheduler.Cycles += 4;
            goto L_3800930;
        L_380092C: // 0x0380092C
            NTRModern.ARM7.Scheduler.Cycles += 4;
            // 3 << 14 = 49152 (0xC000) keeps bits 14..15 of track halfword +30.
            ctx.R1 = 3;
            ctx.R1 = ctx.R1 << 14;
        L_3800930: // 0x03800930
            NTRModern.ARM7.Scheduler.Cycles += 40;
            // FUN_037FFAE0 arguments. R0 is the masked halfword. R1 is context byte 4 plus track
            // byte 18. R2 is bit 7 of track byte 0. R3 is a code address. The track pointer goes
            // in the first outgoing stack slot. It returns a channel pointer, or 0 when none is
            // given.
            ctx.R0 = Loads.Halfword(ctx.R4 + 30);
            // This constant is odd, so it is a Thumb code address passed as a value, not data.
            ctx.R3 = 58721929;
            ctx.R0 = ctx.R0 & ctx.R1;
            ctx.R1 = Loads.Word(ctx.R13 + 8);
            // The track pointer goes into sp+0, the first outgoing stack slot. L_3800964 later
            // overwrites the same slot with the context's word +32 before the setup call.
            Memory.Write32(ctx.R13, ctx.R4);
            // R1 is a 32-bit sum of two bytes and is not wrapped to 8 bits. For example, 200 + 100
            // is passed as 300.
            ctx.R2 = Memory.Read8(ctx.R1 + 4u);
            ctx.R1 = Memory.Read8(ctx.R4 + 18u);
            lhs = ctx.R2;
            rhs = ctx.R1;
            res = lhs + rhs;
            ctx.V = (int)((lhs ^ res) & (rhs ^ res)) < 0;
            ctx.R1 = res;
            ctx.R2 = Memory.Read8(ctx.R4);
            // Shifting left 24 and then right 31 isolates bit 7 of byte 0: 0x80 gives 1 and 0x7F
            // gives 0.
            ctx.R2 = ctx.R2 << 24;
            res = ctx.R2 >> 31;
            ctx.N = (int)res < 0;
            ctx.Z = res == 0;
            ctx.C = (ctx.R2 & 0x40000000) != 0;
            ctx.R2 = res;
            NTRModern.ARM7.Scheduler.Cycles += 4;
            ctx.R14 = 0x0380094B;
            Recomp.PushActiveCall(58722634);
            Funcs.FUN_037FFAE0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding) if (Recomp.TryResumeAt(58722634)) goto L_380094A; else return;
        L_380094A: // 0x0380094A
            NTRModern.ARM7.Scheduler.Cycles += 4;
            // With no channel, the note still stores byte 20 and can set the wait.
            ctx.Z = ctx.R0 == 0;
            // R5 now holds the new channel or 0, and the branch below uses the Z flag of this
            // result.
            ctx.R5 = ctx.R0;
            if (ctx.Z)
            {
                NTRModern.ARM7.Scheduler.Cycles += 4;
                goto L_3800A18;
            }
            NTRModern.ARM7.Scheduler.Cycles += 10;
            // Channels made under reuse mode, bit 3, get length -1 whatever R7 holds.
            ctx.R0 = Memory.Read8(ctx.R4);
            ctx.R0 = ctx.R0 << 28;
            res = ctx.R0 >> 31;
            ctx.Z = res == 0;
            ctx.R0 = res;
            if (!ctx.Z)
            {
                NTRModern.ARM7.Scheduler.Cycles += 2;
                NTRModern.ARM7.Scheduler.Cycles += 4;
                goto L_3800960;
            }
            NTRModern.ARM7.Scheduler.Cycles += 4;
        L_3800958: // 0x03800958
            NTRModern.ARM7.Scheduler.Cycles += 4;
            // Only a positive length is passed on. 0 and negative lengths become -1 (0xFFFFFFFF).
            lhs = ctx.R7;
            rhs = 0;
            res = lhs - rhs;
            ctx.N = (int)res < 0;
            ctx.Z = res == 0;
            ctx.V = (int)((lhs ^ rhs) & (lhs ^ res)) < 0;
            if (ctx.Z || ctx.N != ctx.V)
            {
                NTRModern.ARM7.Scheduler.Cycles += 4;
                goto L_3800960;
            }
            NTRModern.ARM7.Scheduler.Cycles += 4;
            ctx.R3 = ctx.R7;
            NTRModern.ARM7.Scheduler.Cycles += 4;
            goto L_3800964;
        L_3800960: // 0x03800960
            NTRModern.ARM7.Scheduler.Cycles += 4;
            // Inverting 0 gives 0xFFFFFFFF, which is -1 as a signed word.
            ctx.R3 = 0;
            ctx.R3 = ~ctx.R3;
        L_3800964: // 0x03800964
            NTRModern.ARM7.Scheduler.Cycles += 28;
            // FUN_038010C8 arguments. R0 is the channel, R1 the note, R2 the velocity and R3 the
            // length. The stack holds the context's word +32 and the pointer sp+90.
            ctx.R0 = Loads.Word(ctx.R13 + 8);
            ctx.R1 = ctx.R6;
            ctx.R0 = Loads.Word(ctx.R0 + 32);
            Memory.Write32(ctx.R13, ctx.R0);
            ctx.R0 = ctx.R13 + 88;
            ctx.R0 = ctx.R0 + 2;
            Memory.Write32(ctx.R13 + 4u, ctx.R0);
            // The byte saved at sp+24 is passed as R2, and the channel is copied from R5 into R0
            // through the flag-setting add.
            ctx.R2 = Loads.Word(ctx.R13 + 24);
            lhs = ctx.R5;
            rhs = 0;
            res = lhs + rhs;
            ctx.N = (int)res < 0;
            ctx.Z = res == 0;
            ctx.C = res < lhs;
            ctx.V = (int)((lhs ^ res) & (rhs ^ res)) < 0;
            ctx.R0 = res;
            NTRModern.ARM7.Scheduler.Cycles += 4;
            ctx.R14 = 0x0380097B;
            Recomp.PushActiveCall(58722682);
            Funcs.FUN_038010C8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding) if (Recomp.TryResumeAt(58722682)) goto L_380097A; else return;
        L_380097A: // 0x0380097A
            NTRModern.ARM7.Scheduler.Cycles += 4;
            // When setup returns 0, the channel's byte 34 is cleared and the channel goes to
            // FUN_037FFC18. It is never linked into the track.
            ctx.Z = ctx.R0 == 0;
            if (!ctx.Z)
            {
                NTRModern.ARM7.Scheduler.Cycles += 4;
                goto L_380098E;
            }
            NTRModern.ARM7.Scheduler.Cycles += 14;
            // Channel byte 34 is cleared before FUN_037FFC18 receives the channel. The note then
            // continues at L_3800A18, the same place the no-channel path reaches.
            ctx.R1 = ctx.R5;
            ctx.R1 = ctx.R1 + 34;
            ctx.R0 = 0;
            Memory.Write8(ctx.R1, (byte)ctx.R0);
            lhs = ctx.R5;
            rhs = 0;
            res = lhs + rhs;
            ctx.N = (int)res < 0;
            ctx.Z = res == 0;
            ctx.C = res < lhs;
            ctx.V = (int)((lhs ^ res) & (rhs ^ res)) < 0;
            ctx.R0 = res;
            NTRModern.ARM7.Scheduler.Cycles += 4;
            ctx.R14 = 0x0380098D;
            Recomp.PushActiveCall(58722700);
            Funcs.FUN_037FFC18(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding) if (Recomp.TryResumeAt(58722700)) goto L_380098C; else return;
        L_380098C: // 0x0380098C
            NTRModern.ARM7.Scheduler.Cycles += 2;
            NTRModern.ARM7.Scheduler.Cycles += 4;
            goto L_3800A18;
        L_380098E: // 0x0380098E
            NTRModern.ARM7.Scheduler.Cycles += 8;
            // A new channel is pushed at the front of the track's list, so the list runs newest
            // first and track+60 always names the latest note's channel.
            ctx.R0 = Loads.Word(ctx.R4 + 60);
            Memory.Write32(ctx.R5 + 80u, ctx.R0);
            Memory.Write32(ctx.R4 + 60u, ctx.R5);
        L_3800994: // 0x03800994
            NTRModern.ARM7.Scheduler.Cycles += 8;
            // Track bytes 14..17 are optional per-note parameters. 255 means "leave unchanged", so
            // the matching setter is not called.
            ctx.R1 = Memory.Read8(ctx.R4 + 14u);
            res = ctx.R1 - 255;
            ctx.Z = res == 0;
            if (ctx.Z)
            {
                NTRModern.ARM7.Scheduler.Cycles += 4;
                goto L_38009A0;
            }
            NTRModern.ARM7.Scheduler.Cycles += 6;
            // Each setter gets the channel in R0 and the track byte in R1, which still holds the
            // value just compared with 255.
            lhs = ctx.R5;
            rhs = 0;
            res = lhs + rhs;
            ctx.N = (int)res < 0;
            ctx.Z = res == 0;
            ctx.C = res < lhs;
            ctx.V = (int)((lhs ^ res) & (rhs ^ res)) < 0;
            ctx.R0 = res;
            NTRModern.ARM7.Scheduler.Cycles += 4;
            ctx.R14 = 0x038009A1;
            Recomp.PushActiveCall(58722720);
            Funcs.FUN_037FFA88(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding) if (Recomp.TryResumeAt(58722720)) goto L_38009A0; else return;
        L_38009A0: // 0x038009A0
            NTRModern.ARM7.Scheduler.Cycles += 8;
            // The four bytes are checked and applied in the order +14, +15, +16, +17, and each
            // byte has its own setter.
            ctx.R1 = Memory.Read8(ctx.R4 + 15u);
            res = ctx.R1 - 255;
            ctx.Z = res == 0;
            if (ctx.Z)
            {
                NTRModern.ARM7.Scheduler.Cycles += 4;
                goto L_38009AC;
            }
            NTRModern.ARM7.Scheduler.Cycles += 6;
            lhs = ctx.R5;
            rhs = 0;
            res = lhs + rhs;
            ctx.N = (int)res < 0;
            ctx.Z = res == 0;
            ctx.C = res < lhs;
            ctx.V = (int)((lhs ^ res) & (rhs ^ res)) < 0;
            ctx.R0 = res;
            NTRModern.ARM7.Scheduler.Cycles += 4;
            ctx.R14 = 0x038009AD;
            Recomp.PushActiveCall(58722732);
            Funcs.FUN_037FFAA4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding) if (Recomp.TryResumeAt(58722732)) goto L_38009AC; else return;
        L_38009AC: // 0x038009AC
            NTRModern.ARM7.Scheduler.Cycles += 8;
            ctx.R1 = Memory.Read8(ctx.R4 + 16u);
            res = ctx.R1 - 255;
            ctx.Z = res == 0;
            if (ctx.Z)
            {
                NTRModern.ARM7.Scheduler.Cycles += 4;
                goto L_38009B8;
            }
            NTRModern.ARM7.Scheduler.Cycles += 6;
            lhs = ctx.R5;
            rhs = 0;
            res = lhs + rhs;
            ctx.N = (int)res < 0;
            ctx.Z = res == 0;
            ctx.C = res < lhs;
            ctx.V = (int)((lhs ^ res) & (rhs ^ res)) < 0;
            ctx.R0 = res;
            NTRModern.ARM7.Scheduler.Cycles += 4;
            ctx.R14 = 0x038009B9;
            Recomp.PushActiveCall(58722744);
            Funcs.FUN_037FFAB8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding) if (Recomp.TryResumeAt(58722744)) goto L_38009B8; else return;
        L_38009B8: // 0x038009B8
            NTRModern.ARM7.Scheduler.Cycles += 8;
            ctx.R1 = Memory.Read8(ctx.R4 + 17u);
            res = ctx.R1 - 255;
            ctx.Z = res == 0;
            if (ctx.Z)
            {
                NTRModern.ARM7.Scheduler.Cycles += 4;
                goto L_38009C4;
            }
            NTRModern.ARM7.Scheduler.Cycles += 6;
            lhs = ctx.R5;
            rhs = 0;
            res = lhs + rhs;
            ctx.N = (int)res < 0;
            ctx.Z = res == 0;
            ctx.C = res < lhs;
            ctx.V = (int)((lhs ^ res) & (rhs ^ res)) < 0;
            ctx.R0 = res;
            NTRModern.ARM7.Scheduler.Cycles += 4;
            ctx.R14 = 0x038009C5;
            Recomp.PushActiveCall(58722756);
            Funcs.FUN_037FFABC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding) if (Recomp.TryResumeAt(58722756)) goto L_38009C4; else return;
        L_38009C4: // 0x038009C4
            NTRModern.ARM7.Scheduler.Cycles += 18;
            // Channel halfword 50 starts at track halfword 22, which is set by command 227.
            ctx.R0 = 22;
            // The halfword load sign-extends and the store keeps 16 bits. For example, 0xFF80 is
            // copied as -128.
            ctx.R0 = Loads.SignedHalfword(ctx.R4 + ctx.R0);
            Memory.Write16(ctx.R5 + 50u, (ushort)ctx.R0);
            // Byte 0 is read again because R0 and R1 no longer hold it after the setter calls.
            ctx.R0 = Memory.Read8(ctx.R4);
            // Bit 5 of track byte 0 adds an offset from the previous note. Byte 20 still holds the
            // previous note here because L_3800A18 overwrites it later.
            ctx.R0 = ctx.R0 << 26;
            res = ctx.R0 >> 31;
            ctx.Z = res == 0;
            ctx.R0 = res;
            if (ctx.Z)
            {
                NTRModern.ARM7.Scheduler.Cycles += 4;
                goto L_38009E2;
            }
            // The offset is (previous - new) * 64, via << 22 then signed >> 16. For example,
            // previous 60 and new 64 give -4 * 64 = -256 added to halfword 50.
            NTRModern.ARM7.Scheduler.Cycles += 20;
            // Byte 20 is read before L_3800A18 overwrites it. It therefore holds the value left by
            // the last note that reached that label, or by the table entry at L_3800C6E. Notes
            // dropped by the execute flag do not change it.
            ctx.R1 = Memory.Read8(ctx.R4 + 20u);
            ctx.R0 = 50;
            ctx.R1 = ctx.R1 - ctx.R6;
            // Byte 20 is 0 to 255 and the note is 0 to 127, so the difference, -127 to 255, fits
            // in the 10 bits that survive the shift left by 22.
            ctx.R1 = ctx.R1 << 22;
            ctx.R0 = Loads.SignedHalfword(ctx.R5 + ctx.R0);
            ctx.R1 = (uint)((int)ctx.R1 >> 16);
            ctx.R0 = ctx.R0 + ctx.R1;
            Memory.Write16(ctx.R5 + 50u, (ushort)ctx.R0);
        L_38009E2: // 0x038009E2
            NTRModern.ARM7.Scheduler.Cycles += 8;
            // Track byte 21 chooses how channel word +24 is set. 0 uses the note length. Nonzero
            // derives +24 from the offset in halfword 50.
            ctx.R1 = Memory.Read8(ctx.R4 + 21u);
            ctx.Z = ctx.R1 == 0;
            if (!ctx.Z)
            {
                NTRModern.ARM7.Scheduler.Cycles += 4;
                goto L_3800A00;
            }
            NTRModern.ARM7.Scheduler.Cycles += 4;
            // A positive length becomes +24 directly, for example 48 gives 48. A length of 0 or
            // below gives -1.
            lhs = ctx.R7;
            rhs = 0;
            res = lhs - rhs;
            ctx.N = (int)res < 0;
            ctx.Z = res == 0;
            ctx.V = (int)((lhs ^ rhs) & (lhs ^ res)) < 0;
            if (ctx.Z || ctx.N != ctx.V)
            {
                NTRModern.ARM7.Scheduler.Cycles += 4;
                goto L_38009F0;
            }
            NTRModern.ARM7.Scheduler.Cycles += 4;
            ctx.R0 = ctx.R7;
            NTRModern.ARM7.Scheduler.Cycles += 4;
            goto L_38009F4;
        L_38009F0: // 0x038009F0
            NTRModern.ARM7.Scheduler.Cycles += 4;
            ctx.R0 = 0;
            ctx.R0 = ~ctx.R0;
        L_38009F4: // 0x038009F4
            NTRModern.ARM7.Scheduler.Cycles += 16;
            // Only the length path clears bit 2 of channel byte 3, which unfreezes the +20
            // counter. The factor path leaves that bit as it was.
            Memory.Write32(ctx.R5 + 24u, ctx.R0);
            // The clear uses the mask 4 kept at sp+44.
            ctx.R1 = Memory.Read8(ctx.R5 + 3u);
            ctx.R0 = Loads.Word(ctx.R13 + 44);
            ctx.R1 = ctx.R1 & ~ctx.R0;
            Memory.Write8(ctx.R5 + 3u, (byte)ctx.R1);
            NTRModern.ARM7.Scheduler.Cycles += 4;
            goto L_3800A14;
        L_3800A00: // 0x03800A00
            NTRModern.ARM7.Scheduler.Cycles += 14;
            ctx.R0 = ctx.R1;
            NTRModern.ARM7.Scheduler.Cycles += CPUTiming.Multiply(ctx.R0);
            ctx.R0 = ctx.R1 * ctx.R0;
            ctx.R1 = 50;
            ctx.R1 = Loads.SignedHalfword(ctx.R5 + ctx.R1);
            lhs = ctx.R1;
            rhs = 0;
            res = lhs - rhs;
            ctx.N = (int)res < 0;
            ctx.V = (int)((lhs ^ rhs) & (lhs ^ res)) < 0;
            // N equal to V after the value minus 0 means the value is not negative. A negative
            // value is negated first, so the product uses its magnitude.
            if (ctx.N == ctx.V)
            {
                NTRModern.ARM7.Scheduler.Cycles += 4;
                goto L_3800A0E;
            }
            NTRModern.ARM7.Scheduler.Cycles += 2;
            ctx.R1 = 0 - ctx.R1;
        L_3800A0E: // 0x03800A0E
            NTRModern.ARM7.Scheduler.Cycles += 6;
            NTRModern.ARM7.Scheduler.Cycles += CPUTiming.Multiply(ctx.R1);
            ctx.R1 = ctx.R0 * ctx.R1;
            // The product stays below 2^31. At most 255 squared is 65025, and 65025 times a
            // magnitude of 32768 is 2130739200, so the arithmetic shift sees a positive value.
            ctx.R0 = (uint)((int)ctx.R1 >> 11);
            Memory.Write32(ctx.R5 + 24u, ctx.R0);
        L_3800A14: // 0x03800A14
            NTRModern.ARM7.Scheduler.Cycles += 4;
            // Counter +20 restarts at 0 for every note, new or reused, so it climbs toward the new
            // +24 limit.
            ctx.R0 = 0;
            Memory.Write32(ctx.R5 + 20u, ctx.R0);
        L_3800A18: // 0x03800A18
            NTRModern.ARM7.Scheduler.Cycles += 12;
            // Byte 20 keeps the clamped note of this command for the next note's bit 5 offset.
            // Suppressed notes, unsounded notes and notes whose channel setup failed all pass
            // through here.
            Memory.Write8(ctx.R4 + 20u, (byte)ctx.R6);
            ctx.R0 = Memory.Read8(ctx.R4);
            // Bit 1 of track byte 0 turns the note length into the track's wait. Without it, notes
            // do not stop command reading.
            ctx.R0 = ctx.R0 << 30;
            res = ctx.R0 >> 31;
            ctx.Z = res == 0;
            ctx.R0 = res;
            if (ctx.Z)
            {
                NTRModern.ARM7.Scheduler.Cycles += 4;
                goto L_3800A42;
            }
            NTRModern.ARM7.Scheduler.Cycles += 6;
            // The wait at +32 becomes the raw length, so a negative length also ends reading,
            // because L_3800EB4 only tests for nonzero.
            Memory.Write32(ctx.R4 + 32u, ctx.R7);
            ctx.Z = ctx.R7 == 0;
            if (!ctx.Z)
            {
                NTRModern.ARM7.Scheduler.Cycles += 4;
                goto L_3800A42;
            }
            NTRModern.ARM7.Scheduler.Cycles += 6;
            // A zero length in this mode sets hold bit 4 instead. The track then waits until its
            // channel list empties.
            ctx.R1 = Memory.Read8(ctx.R4);
            ctx.R0 = 16;
        // Shared tail: R0 | R1 is written to track byte 0 at L_3800DD8. Callers set up R0 and R1
        // as a mask and bit, or as a byte and bit, first.
        L_3800A2C: // 0x03800A2C
            NTRModern.ARM7.Scheduler.Cycles += 2;
            Recomp.NoteBlock(ctx, 58722860);
            if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent) Recomp.HandleEvents(ctx, 58722860);
            NTRModern.ARM7.Scheduler.Cycles += 4;
            goto L_3800DD8;
        L_3800A2E: // 0x03800A2E
            NTRModern.ARM7.Scheduler.Cycles += 8;
            // Masking with 240 keeps the high nibble, and the compares below split it. 128 goes to
            // L_3800A62, 144 to L_3800A92, 160 is ignored at L_3800A44, and 176 goes to L_3800CF4.
            // 192 and 208 go to L_3800B2A, 224 to L_3800CBC, and 240 to L_3800E38. For example,
            // 0xE3 = 227 masks to 224.
            ctx.R0 = 240;
            ctx.R0 = ctx.R0 & ctx.R6;
            lhs = ctx.R0;
            rhs = 192;
            res = lhs - rhs;
            ctx.N = (int)res < 0;
            ctx.Z = res == 0;
            ctx.V = (int)((lhs ^ rhs) & (lhs ^ res)) < 0;
            // Signed greater-than (Z clear and N equal to V) sends 208, 224 and 240 on to
            // L_3800A4C.
            if (!ctx.Z && ctx.N == ctx.V)
            {
                NTRModern.ARM7.Scheduler.Cycles += 4;
                goto L_3800A4C;
            }
            NTRModern.ARM7.Scheduler.Cycles += 2;
            // This point is reached only when the masked value is not above 192. N equal to V then
            // means it equals 192 and the table path is taken, while N different from V goes on to
            // the 144 test.
            if (ctx.N == ctx.V)
            {
                NTRModern.ARM7.Scheduler.Cycles += 4;
                goto L_3800B2A;
            }
            NTRModern.ARM7.Scheduler.Cycles += 4;
            lhs = ctx.R0;
            rhs = 144;
            res = lhs - rhs;
            ctx.N = (int)res < 0;
            ctx.Z = res == 0;
            ctx.V = (int)((lhs ^ rhs) & (lhs ^ res)) < 0;
            if (!ctx.Z && ctx.N == ctx.V)
            {
                NTRModern.ARM7.Scheduler.Cycles += 4;
                goto L_3800A44;
            }
            NTRModern.ARM7.Scheduler.Cycles += 2;
            if (ctx.N == ctx.V)
            {
                NTRModern.ARM7.Scheduler.Cycles += 4;
                goto L_3800A92;
            }
            NTRModern.ARM7.Scheduler.Cycles += 4;
            res = ctx.R0 - 128;
            ctx.Z = res == 0;
            if (ctx.Z)
            {
                NTRModern.ARM7.Scheduler.Cycles += 4;
                goto L_3800A62;
            }
        // An unrecognised command or group member consumes only its own byte and reading continues
        // at L_3800EB4.
        L_3800A42: // 0x03800A42
            NTRModern.ARM7.Scheduler.Cycles += 2;
            NTRModern.ARM7.Scheduler.Cycles += 4;
            goto L_3800EB4;
        L_3800A44: // 0x03800A44
            NTRModern.ARM7.Scheduler.Cycles += 4;
            // Members of the 160 group that reach this point are ones no prefix test consumed,
            // such as 163 to 175 or a 160 that follows a 161. They are ignored.
            res = ctx.R0 - 176;
            ctx.Z = res == 0;
            if (ctx.Z)
            {
                NTRModern.ARM7.Scheduler.Cycles += 2;
                NTRModern.ARM7.Scheduler.Cycles += 4;
                goto L_3800CF4;
            }
            NTRModern.ARM7.Scheduler.Cycles += 4;
        L_3800A4A: // 0x03800A4A
            NTRModern.ARM7.Scheduler.Cycles += 2;
            NTRModern.ARM7.Scheduler.Cycles += 4;
            goto L_3800EB4;
        L_3800A4C: // 0x03800A4C
            NTRModern.ARM7.Scheduler.Cycles += 4;
            lhs = ctx.R0;
            rhs = 224;
            res = lhs - rhs;
            ctx.N = (int)res < 0;
            ctx.Z = res == 0;
            ctx.V = (int)((lhs ^ rhs) & (lhs ^ res)) < 0;
            if (!ctx.Z && ctx.N == ctx.V)
            {
                NTRModern.ARM7.Scheduler.Cycles += 4;
                goto L_3800A5A;
            }
            NTRModern.ARM7.Scheduler.Cycles += 2;
            if (ctx.N == ctx.V)
            {
                NTRModern.ARM7.Scheduler.Cycles += 2;
                NTRModern.ARM7.Scheduler.Cycles += 4;
                goto L_3800CBC;
            }
            NTRModern.ARM7.Scheduler.Cycles += 4;
        L_3800A54: // 0x03800A54
            NTRModern.ARM7.Scheduler.Cycles += 4;
            // 208 shares the table path with 192. At L_3800B3C the command minus 192 gives 16 to
            // 31 for this group, so 208 to 215 select entries 16 to 23, and 216 to 223 are ignored
            // there.
            res = ctx.R0 - 208;
            ctx.Z = res == 0;
            if (ctx.Z)
            {
                NTRModern.ARM7.Scheduler.Cycles += 4;
                goto L_3800B2A;
            }
            NTRModern.ARM7.Scheduler.Cycles += 2;
            NTRModern.ARM7.Scheduler.Cycles += 4;
            goto L_3800EB4;
        L_3800A5A: // 0x03800A5A
            NTRModern.ARM7.Scheduler.Cycles += 4;
            res = ctx.R0 - 240;
            ctx.Z = res == 0;
            if (ctx.Z)
            {
                NTRModern.ARM7.Scheduler.Cycles += 2;
                NTRModern.ARM7.Scheduler.Cycles += 4;
                goto L_3800E38;
            }
            NTRModern.ARM7.Scheduler.Cycles += 4;
        L_3800A60: // 0x03800A60
            NTRModern.ARM7.Scheduler.Cycles += 2;
            NTRModern.ARM7.Scheduler.Cycles += 4;
            goto L_3800EB4;
        L_3800A62: // 0x03800A62
            NTRModern.ARM7.Scheduler.Cycles += 4;
            // The 128 group honours a 160 or 161 prefix and then reads its operand in the mode
            // stored at sp+16.
            ctx.Z = ctx.R5 == 0;
            if (!ctx.Z)
            {
                NTRModern.ARM7.Scheduler.Cycles += 6;
                ctx.R2 = Loads.Word(ctx.R13 + 16);
                NTRModern.ARM7.Scheduler.Cycles += 4;
                goto L_3800A6C;
            }
            NTRModern.ARM7.Scheduler.Cycles += 4;
        L_3800A6A: // 0x03800A6A
            NTRModern.ARM7.Scheduler.Cycles += 2;
            ctx.R2 = 2;
        L_3800A6C: // 0x03800A6C
            NTRModern.ARM7.Scheduler.Cycles += 10;
            ctx.R1 = Loads.Word(ctx.R13 + 8);
            lhs = ctx.R4;
            rhs = 0;
            res = lhs + rhs;
            ctx.N = (int)res < 0;
            ctx.Z = res == 0;
            ctx.C = res < lhs;
            ctx.V = (int)((lhs ^ res) & (rhs ^ res)) < 0;
            ctx.R0 = res;
            NTRModern.ARM7.Scheduler.Cycles += 4;
            ctx.R14 = 0x03800A75;
            Recomp.PushActiveCall(58722932);
            Funcs.FUN_03800488(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding) if (Recomp.TryResumeAt(58722932)) goto L_3800A74; else return;
        L_3800A74: // 0x03800A74
            NTRModern.ARM7.Scheduler.Cycles += 8;
            // The operand is read before the execute flag is tested, so a suppressed 128 or 129
            // still consumes it. The other members of the group, 130 to 143, read an operand and
            // do nothing.
            ctx.R1 = Loads.Word(ctx.R13 + 20);
            ctx.Z = ctx.R1 == 0;
            if (ctx.Z)
            {
                NTRModern.ARM7.Scheduler.Cycles += 4;
                goto L_3800A82;
            }
            NTRModern.ARM7.Scheduler.Cycles += 4;
            res = ctx.R6 - 128;
            ctx.Z = res == 0;
            if (ctx.Z)
            {
                NTRModern.ARM7.Scheduler.Cycles += 4;
                goto L_3800A84;
            }
            NTRModern.ARM7.Scheduler.Cycles += 4;
            res = ctx.R6 - 129;
            ctx.Z = res == 0;
            if (ctx.Z)
            {
                NTRModern.ARM7.Scheduler.Cycles += 4;
                goto L_3800A88;
            }
        L_3800A82: // 0x03800A82
            NTRModern.ARM7.Scheduler.Cycles += 2;
            NTRModern.ARM7.Scheduler.Cycles += 4;
            goto L_3800EB4;
        L_3800A84: // 0x03800A84
            NTRModern.ARM7.Scheduler.Cycles += 4;
            // Command 128 stores the operand as the wait, which ends reading for this call when
            // nonzero.
            Memory.Write32(ctx.R4 + 32u, ctx.R0);
            NTRModern.ARM7.Scheduler.Cycles += 4;
            goto L_3800EB4;
        L_3800A88: // 0x03800A88
            NTRModern.ARM7.Scheduler.Cycles += 8;
            // Command 129 stores its operand in track halfword 2 only when it is below 0x10000 as
            // a signed compare. Larger and negative operands are dropped.
            ctx.R1 = Loads.Word(ctx.R13 + 48);
            lhs = ctx.R0;
            rhs = ctx.R1;
            res = lhs - rhs;
            ctx.N = (int)res < 0;
            ctx.V = (int)((lhs ^ rhs) & (lhs ^ res)) < 0;
            // Signed greater-or-equal skips the store, so only operands of 0x10000 and up are
            // dropped. A negative operand such as -1 gives N set with no overflow, passes the
            // test, and has its low 16 bits, 0xFFFF, stored.
            if (ctx.N == ctx.V)
            {
                NTRModern.ARM7.Scheduler.Cycles += 4;
                goto L_3800A9E;
            }
            NTRModern.ARM7.Scheduler.Cycles += 4;
            // Only the low 16 bits are kept. For example, 300 is stored as 300, and the note path
            // later reads it back as the halfword at track+2.
            Memory.Write16(ctx.R4 + 2u, (ushort)ctx.R0);
            NTRModern.ARM7.Scheduler.Cycles += 4;
            goto L_3800EB4;
        L_3800A92: // 0x03800A92
            NTRModern.ARM7.Scheduler.Cycles += 4;
            // Only 147, 148 and 149 have handlers in the 144 group.
            res = ctx.R6 - 147;
            ctx.Z = res == 0;
            if (ctx.Z)
            {
                NTRModern.ARM7.Scheduler.Cycles += 4;
                goto L_3800AA0;
            }
            NTRModern.ARM7.Scheduler.Cycles += 4;
            res = ctx.R6 - 148;
            ctx.Z = res == 0;
            if (ctx.Z)
            {
                NTRModern.ARM7.Scheduler.Cycles += 4;
                goto L_3800AEC;
            }
            NTRModern.ARM7.Scheduler.Cycles += 4;
            res = ctx.R6 - 149;
            ctx.Z = res == 0;
            if (ctx.Z)
            {
                NTRModern.ARM7.Scheduler.Cycles += 4;
                goto L_3800B00;
            }
        L_3800A9E: // 0x03800A9E
            NTRModern.ARM7.Scheduler.Cycles += 2;
            NTRModern.ARM7.Scheduler.Cycles += 4;
            goto L_3800EB4;
        L_3800AA0: // 0x03800AA0
            NTRModern.ARM7.Scheduler.Cycles += 6;
            lhs = ctx.R4;
            rhs = 0;
            res = lhs + rhs;
            ctx.N = (int)res < 0;
            ctx.Z = res == 0;
            ctx.C = res < lhs;
            ctx.V = (int)((lhs ^ res) & (rhs ^ res)) < 0;
            ctx.R0 = res;
            NTRModern.ARM7.Scheduler.Cycles += 4;
            ctx.R14 = 0x03800AA7;
            Recomp.PushActiveCall(58722982);
            // Command 147 reads one byte into R5 and then a value from FUN_03800464 into R6. Both
            // are read before the execute flag is tested, so a suppressed 147 consumes both.
            Funcs.FUN_038000F0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding) if (Recomp.TryResumeAt(58722982)) goto L_3800AA6; else return;
        L_3800AA6: // 0x03800AA6
            NTRModern.ARM7.Scheduler.Cycles += 8;
            ctx.R5 = ctx.R0;
            lhs = ctx.R4;
            rhs = 0;
            res = lhs + rhs;
            ctx.N = (int)res < 0;
            ctx.Z = res == 0;
            ctx.C = res < lhs;
            ctx.V = (int)((lhs ^ res) & (rhs ^ res)) < 0;
            ctx.R0 = res;
            NTRModern.ARM7.Scheduler.Cycles += 4;
            ctx.R14 = 0x03800AAF;
            Recomp.PushActiveCall(58722990);
            Funcs.FUN_03800464(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding) if (Recomp.TryResumeAt(58722990)) goto L_3800AAE; else return;
        L_3800AAE: // 0x03800AAE
            NTRModern.ARM7.Scheduler.Cycles += 10;
            ctx.R6 = ctx.R0;
            ctx.R0 = Loads.Word(ctx.R13 + 20);
            ctx.Z = ctx.R0 == 0;
            if (ctx.Z)
            {
                NTRModern.ARM7.Scheduler.Cycles += 4;
                goto L_3800B4C;
            }
            NTRModern.ARM7.Scheduler.Cycles += 10;
            // The index byte is passed to FUN_03800608 in the same way as the loop index, to look
            // up the other track.
            ctx.R0 = Loads.Word(ctx.R13 + 8);
            lhs = ctx.R5;
            rhs = 0;
            res = lhs + rhs;
            ctx.N = (int)res < 0;
            ctx.Z = res == 0;
            ctx.C = res < lhs;
            ctx.V = (int)((lhs ^ res) & (rhs ^ res)) < 0;
            ctx.R1 = res;
            NTRModern.ARM7.Scheduler.Cycles += 4;
            ctx.R14 = 0x03800ABF;
            Recomp.PushActiveCall(58723006);
            Funcs.FUN_03800608(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding) if (Recomp.TryResumeAt(58723006)) goto L_3800ABE; else return;
        L_3800ABE: // 0x03800ABE
            NTRModern.ARM7.Scheduler.Cycles += 4;
            ctx.Z = ctx.R0 == 0;
            ctx.R5 = ctx.R0;
            if (ctx.Z)
            {
                NTRModern.ARM7.Scheduler.Cycles += 4;
                goto L_3800B4C;
            }
            NTRModern.ARM7.Scheduler.Cycles += 4;
            // A track cannot start itself. A missing track or the same track leaves only the
            // operands consumed.
            lhs = ctx.R5;
            rhs = ctx.R4;
            res = lhs - rhs;
            ctx.Z = res == 0;
            ctx.C = lhs >= rhs;
            ctx.V = (int)((lhs ^ rhs) & (lhs ^ res)) < 0;
            if (ctx.Z)
            {
                NTRModern.ARM7.Scheduler.Cycles += 4;
                goto L_3800B4C;
            }
            NTRModern.ARM7.Scheduler.Cycles += 12;
            // The other track goes through FUN_038005A4 with R2 = -1 and FUN_038005E8 before
            // FUN_0380059C is given this track's word +36 and the offset.
            ctx.R2 = 0;
            ctx.R1 = Loads.Word(ctx.R13 + 8);
            res = ~ctx.R2;
            ctx.N = (int)res < 0;
            ctx.Z = res == 0;
            ctx.R2 = res;
            NTRModern.ARM7.Scheduler.Cycles += 4;
            ctx.R14 = 0x03800AD1;
            Recomp.PushActiveCall(58723024);
            Funcs.FUN_038005A4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding) if (Recomp.TryResumeAt(58723024)) goto L_3800AD0; else return;
        L_3800AD0: // 0x03800AD0
            NTRModern.ARM7.Scheduler.Cycles += 6;
            lhs = ctx.R5;
            rhs = 0;
            res = lhs + rhs;
            ctx.N = (int)res < 0;
            ctx.Z = res == 0;
            ctx.C = res < lhs;
            ctx.V = (int)((lhs ^ res) & (rhs ^ res)) < 0;
            ctx.R0 = res;
            NTRModern.ARM7.Scheduler.Cycles += 4;
            ctx.R14 = 0x03800AD7;
            Recomp.PushActiveCall(58723030);
            Funcs.FUN_038005E8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding) if (Recomp.TryResumeAt(58723030)) goto L_3800AD6; else return;
        L_3800AD6: // 0x03800AD6
            NTRModern.ARM7.Scheduler.Cycles += 12;
            // R0 is the other track, R1 is this track's word +36, and R2 is the value returned by
            // FUN_03800464.
            ctx.R1 = Loads.Word(ctx.R4 + 36);
            ctx.R0 = ctx.R5;
            lhs = ctx.R6;
            rhs = 0;
            res = lhs + rhs;
            ctx.N = (int)res < 0;
            ctx.Z = res == 0;
            ctx.C = res < lhs;
            ctx.V = (int)((lhs ^ res) & (rhs ^ res)) < 0;
            ctx.R2 = res;
            NTRModern.ARM7.Scheduler.Cycles += 4;
            ctx.R14 = 0x03800AE1;
            Recomp.PushActiveCall(58723040);
            Funcs.FUN_0380059C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding) if (Recomp.TryResumeAt(58723040)) goto L_3800AE0; else return;
        L_3800AE0: // 0x03800AE0
            NTRModern.ARM7.Scheduler.Cycles += 2;
            NTRModern.ARM7.Scheduler.Cycles += 4;
            goto L_3800EB4;
        L_3800AEC: // 0x03800AEC
            NTRModern.ARM7.Scheduler.Cycles += 6;
            lhs = ctx.R4;
            rhs = 0;
            res = lhs + rhs;
            ctx.N = (int)res < 0;
            ctx.Z = res == 0;
            ctx.C = res < lhs;
            ctx.V = (int)((lhs ^ res) & (rhs ^ res)) < 0;
            ctx.R0 = res;
            NTRModern.ARM7.Scheduler.Cycles += 4;
            ctx.R14 = 0x03800AF3;
            Recomp.PushActiveCall(58723058);
            // Command 148 takes the value from FUN_03800464 and, if the execute flag is set, adds
            // word +36 at L_3800AF8 and stores the sum at +40. For example, +36 = 0x1000 and a
            // value of 0x20 store 0x1020.
            Funcs.FUN_03800464(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding) if (Recomp.TryResumeAt(58723058)) goto L_3800AF2; else return;
        L_3800AF2: // 0x03800AF2
            NTRModern.ARM7.Scheduler.Cycles += 8;
            ctx.R1 = Loads.Word(ctx.R13 + 20);
            ctx.Z = ctx.R1 == 0;
            if (ctx.Z)
            {
                NTRModern.ARM7.Scheduler.Cycles += 4;
                goto L_3800B4C;
            }
        L_3800AF8: // 0x03800AF8
            NTRModern.ARM7.Scheduler.Cycles += 6;
            Recomp.NoteBlock(ctx, 58723064);
            if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent) Recomp.HandleEvents(ctx, 58723064);
            ctx.R1 = Loads.Word(ctx.R4 + 36);
            // R0 arrives as the value from FUN_03800464: directly from command 148, or from
            // command 149 after it has saved the old +40.
            ctx.R0 = ctx.R1 + ctx.R0;
        L_3800AFC: // 0x03800AFC
            NTRModern.ARM7.Scheduler.Cycles += 4;
            Recomp.NoteBlock(ctx, 58723068);
            if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent) Recomp.HandleEvents(ctx, 58723068);
            // L_3800AFC is the shared store into word +40 for commands 148 and 149, for returns
            // and for loop repeats. L_3800E54 and L_3800E9A enter here with R0 already set to a
            // saved word.
            Memory.Write32(ctx.R4 + 40u, ctx.R0);
            NTRModern.ARM7.Scheduler.Cycles += 4;
            goto L_3800EB4;
        L_3800B00: // 0x03800B00
            NTRModern.ARM7.Scheduler.Cycles += 6;
            lhs = ctx.R4;
            rhs = 0;
            res = lhs + rhs;
            ctx.N = (int)res < 0;
            ctx.Z = res == 0;
            ctx.C = res < lhs;
            ctx.V = (int)((lhs ^ res) & (rhs ^ res)) < 0;
            ctx.R0 = res;
            NTRModern.ARM7.Scheduler.Cycles += 4;
            ctx.R14 = 0x03800B07;
            Recomp.PushActiveCall(58723078);
            Funcs.FUN_03800464(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding) if (Recomp.TryResumeAt(58723078)) goto L_3800B06; else return;
        L_3800B06: // 0x03800B06
            NTRModern.ARM7.Scheduler.Cycles += 8;
            ctx.R1 = Loads.Word(ctx.R13 + 20);
            ctx.Z = ctx.R1 == 0;
            if (ctx.Z)
            {
                NTRModern.ARM7.Scheduler.Cycles += 4;
                goto L_3800B4C;
            }
            NTRModern.ARM7.Scheduler.Cycles += 12;
            // There are at most three saved positions. At depth 3 or more the operand is consumed
            // and nothing happens.
            ctx.R1 = ctx.R4;
            // The depth byte at +59 is compared unsigned with 3, so only depths 0, 1 and 2 save a
            // position.
            ctx.R1 = ctx.R1 + 59;
            ctx.R1 = Memory.Read8(ctx.R1);
            lhs = ctx.R1;
            rhs = 3;
            ctx.C = lhs >= rhs;
            if (ctx.C)
            {
                NTRModern.ARM7.Scheduler.Cycles += 4;
                goto L_3800B4C;
            }
            NTRModern.ARM7.Scheduler.Cycles += 28;
            // For example, at depth 1 the position is saved at track+48 and depth becomes 2.
            ctx.R1 = ctx.R1 << 2;
            // The word saved is +40 as it stands when this handler runs, after FUN_03800464 has
            // returned. A later return at L_3800E54 copies it back.
            ctx.R2 = Loads.Word(ctx.R4 + 40);
            ctx.R1 = ctx.R4 + ctx.R1;
            Memory.Write32(ctx.R1 + 44u, ctx.R2);
            // The depth is raised through the pointer at sp+40, which addresses the same byte at
            // +59 read above. The check above keeps the stored depth at 3 or less.
            ctx.R1 = Loads.Word(ctx.R13 + 40);
            ctx.R1 = Memory.Read8(ctx.R1);
            ctx.R2 = ctx.R1 + 1;
            ctx.R1 = Loads.Word(ctx.R13 + 40);
            Memory.Write8(ctx.R1, (byte)ctx.R2);
            NTRModern.ARM7.Scheduler.Cycles += 4;
            goto L_3800AF8;
        L_3800B2A: // 0x03800B2A
            NTRModern.ARM7.Scheduler.Cycles += 4;
            ctx.Z = ctx.R5 == 0;
            if (!ctx.Z)
            {
                NTRModern.ARM7.Scheduler.Cycles += 6;
                ctx.R2 = Loads.Word(ctx.R13 + 16);
                NTRModern.ARM7.Scheduler.Cycles += 4;
                goto L_3800B34;
            }
            NTRModern.ARM7.Scheduler.Cycles += 4;
        L_3800B32: // 0x03800B32
            NTRModern.ARM7.Scheduler.Cycles += 2;
            ctx.R2 = 0;
        L_3800B34: // 0x03800B34
            NTRModern.ARM7.Scheduler.Cycles += 10;
            ctx.R1 = Loads.Word(ctx.R13 + 8);
            lhs = ctx.R4;
            rhs = 0;
            res = lhs + rhs;
            ctx.N = (int)res < 0;
            ctx.Z = res == 0;
            ctx.C = res < lhs;
            ctx.V = (int)((lhs ^ res) & (rhs ^ res)) < 0;
            ctx.R0 = res;
            NTRModern.ARM7.Scheduler.Cycles += 4;
            ctx.R14 = 0x03800B3D;
            Recomp.PushActiveCall(58723132);
            Funcs.FUN_03800488(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding) if (Recomp.TryResumeAt(58723132)) goto L_3800B3C; else return;
        L_3800B3C: // 0x03800B3C
            NTRModern.ARM7.Scheduler.Cycles += 12;
            // The operand byte goes to scratch sp+88. Table handlers read it back through R1,
            // which still holds sp+88 when they are entered.
            ctx.R1 = ctx.R13 + 88;
            Memory.Write8(ctx.R1, (byte)ctx.R0);
            ctx.R0 = Loads.Word(ctx.R13 + 20);
            ctx.Z = ctx.R0 == 0;
            if (ctx.Z)
            {
                NTRModern.ARM7.Scheduler.Cycles += 4;
                goto L_3800B4C;
            }
            NTRModern.ARM7.Scheduler.Cycles += 6;
            // Command minus 192 indexes a 24-entry table, 0..23. Values above 23 are ignored after
            // the operand is read.
            ctx.R6 = ctx.R6 - 192;
            // The compare is unsigned, so a single branch checks the range. For example, 197 gives
            // index 5, 215 gives 23, the last entry, and 216 gives 24 and is ignored.
            lhs = ctx.R6;
            rhs = 23;
            res = lhs - rhs;
            ctx.Z = res == 0;
            ctx.C = lhs >= rhs;
            if (!ctx.C || ctx.Z)
            {
                NTRModern.ARM7.Scheduler.Cycles += 4;
                goto L_3800B4E;
            }
        L_3800B4C: // 0x03800B4C
            NTRModern.ARM7.Scheduler.Cycles += 2;
            NTRModern.ARM7.Scheduler.Cycles += 4;
            goto L_3800EB4;
        L_3800B4E: // 0x03800B4E
            NTRModern.ARM7.Scheduler.Cycles += 14;
            // The signed halfword at 58723162 + 2*index is added to 58723164. Entries pointing at
            // L_3800CAA and elsewhere are all listed cases. Any other target throws SwitchError.
            ctx.R0 = ctx.R6 + ctx.R6;
            ctx.R0 = ctx.R0 + 58723156;
            ctx.R0 = Loads.Halfword(ctx.R0 + 6u);
            ctx.R0 = ctx.R0 << 16;
            ctx.R0 = (uint)((int)ctx.R0 >> 16);
            target = 58723164 + ctx.R0;
            NTRModern.ARM7.Scheduler.Cycles += CPUTiming.JumpCycles(target, true);
            switch (target & 0xFFFFFFFE)
            {
                case 58723210u:
                    goto L_3800B8A;
                case 58723218u:
                    goto L_3800B92;
                case 58723226u:
                    goto L_3800B9A;
                case 58723236u:
                    goto L_3800BA4;
                case 58723244u:
                    goto L_3800BAC;
                case 58723252u:
                    goto L_3800BB4;
                case 58723268u:
                    goto L_3800BC4;
                case 58723276u:
                    goto L_3800BCC;
                case 58723284u:
                    goto L_3800BD4;
                case 58723292u:
                    goto L_3800BDC;
                case 58723300u:
                    goto L_3800BE4;
                case 58723308u:
                    goto L_3800BEC;
                case 58723316u:
                    goto L_3800BF4;
                case 58723324u:
                    goto L_3800BFC;
                case 58723332u:
                    goto L_3800C04;
                case 58723340u:
                    goto L_3800C0C;
                case 58723386u:
                    goto L_3800C3A;
                case 58723424u:
                    goto L_3800C60;
                case 58723438u:
                    goto L_3800C6E;
                case 58723456u:
                    goto L_3800C80;
                case 58723472u:
                    goto L_3800C90;
                case 58723480u:
                    goto L_3800C98;
                case 58723488u:
                    goto L_3800CA0;
                case 58723498u:
                    goto L_3800CAA;
                default:
                    throw Recomp.SwitchError("FUN_0380079C", 58723160, target);
            }
        // Table handlers from here to L_3800CAA store the operand byte into one track field or
        // context field each.
        L_3800B8A: // 0x03800B8A
            NTRModern.ARM7.Scheduler.Cycles += 10;
            // This entry copies the operand byte unchanged into track byte 4, as most entries in
            // this run do for their own field.
            ctx.R0 = ctx.R1;
            ctx.R0 = Memory.Read8(ctx.R0);
            Memory.Write8(ctx.R4 + 4u, (byte)ctx.R0);
            NTRModern.ARM7.Scheduler.Cycles += 4;
            goto L_3800EB4;
        L_3800B92: // 0x03800B92
            NTRModern.ARM7.Scheduler.Cycles += 10;
            ctx.R0 = ctx.R1;
            ctx.R0 = Memory.Read8(ctx.R0);
            Memory.Write8(ctx.R4 + 5u, (byte)ctx.R0);
            NTRModern.ARM7.Scheduler.Cycles += 4;
            goto L_3800EB4;
        L_3800B9A: // 0x03800B9A
            NTRModern.ARM7.Scheduler.Cycles += 14;
            ctx.R0 = ctx.R1;
            ctx.R1 = Memory.Read8(ctx.R0);
            ctx.R0 = Loads.Word(ctx.R13 + 8);
            // This entry writes byte 5 of the context loaded from sp+8, not of the track.
            Memory.Write8(ctx.R0 + 5u, (byte)ctx.R1);
            NTRModern.ARM7.Scheduler.Cycles += 4;
            goto L_3800EB4;
        L_3800BA4: // 0x03800BA4
            NTRModern.ARM7.Scheduler.Cycles += 10;
            ctx.R0 = ctx.R1;
            ctx.R0 = Memory.Read8(ctx.R0);
            Memory.Write8(ctx.R4 + 7u, (byte)ctx.R0);
            NTRModern.ARM7.Scheduler.Cycles += 4;
            goto L_3800EB4;
        L_3800BAC: // 0x03800BAC
            NTRModern.ARM7.Scheduler.Cycles += 10;
            ctx.R0 = ctx.R1;
            ctx.R0 = Memory.Read8(ctx.R0);
            // Byte 18 is added to the context's byte 4 when a channel is requested at L_3800930.
            Memory.Write8(ctx.R4 + 18u, (byte)ctx.R0);
            NTRModern.ARM7.Scheduler.Cycles += 4;
            goto L_3800EB4;
        L_3800BB4: // 0x03800BB4
            NTRModern.ARM7.Scheduler.Cycles += 22;
            // Bit 1 is cleared with the mask 2 at sp+52 and set from bit 0 of the operand.
            // Shifting left 31 and then right 30 moves bit 0 to bit 1, so operand 1 gives 2 and
            // operand 2 gives 0.
            ctx.R0 = Memory.Read8(ctx.R4);
            ctx.R1 = Loads.Word(ctx.R13 + 52);
            ctx.R0 = ctx.R0 & ~ctx.R1;
            ctx.R1 = ctx.R13 + 88;
            ctx.R1 = Memory.Read8(ctx.R1);
            ctx.R1 = ctx.R1 << 31;
            ctx.R1 = ctx.R1 >> 30;
            NTRModern.ARM7.Scheduler.Cycles += 4;
            goto L_3800A2C;
        L_3800BC4: // 0x03800BC4
            NTRModern.ARM7.Scheduler.Cycles += 10;
            ctx.R0 = ctx.R1;
            ctx.R0 = Memory.Read8(ctx.R0);
            // Byte 21 selects how channel word +24 is set at L_38009E2.
            Memory.Write8(ctx.R4 + 21u, (byte)ctx.R0);
            NTRModern.ARM7.Scheduler.Cycles += 4;
            goto L_3800EB4;
        L_3800BCC: // 0x03800BCC
            NTRModern.ARM7.Scheduler.Cycles += 10;
            ctx.R0 = ctx.R1;
            ctx.R0 = Memory.Read8(ctx.R0);
            Memory.Write8(ctx.R4 + 26u, (byte)ctx.R0);
            NTRModern.ARM7.Scheduler.Cycles += 4;
            goto L_3800EB4;
        L_3800BD4: // 0x03800BD4
            NTRModern.ARM7.Scheduler.Cycles += 10;
            ctx.R0 = ctx.R1;
            ctx.R0 = Memory.Read8(ctx.R0);
            Memory.Write8(ctx.R4 + 25u, (byte)ctx.R0);
            NTRModern.ARM7.Scheduler.Cycles += 4;
            goto L_3800EB4;
        L_3800BDC: // 0x03800BDC
            NTRModern.ARM7.Scheduler.Cycles += 10;
            ctx.R0 = ctx.R1;
            ctx.R0 = Memory.Read8(ctx.R0);
            Memory.Write8(ctx.R4 + 24u, (byte)ctx.R0);
            NTRModern.ARM7.Scheduler.Cycles += 4;
            goto L_3800EB4;
        L_3800BE4: // 0x03800BE4
            NTRModern.ARM7.Scheduler.Cycles += 10;
            ctx.R0 = ctx.R1;
            ctx.R0 = Memory.Read8(ctx.R0);
            Memory.Write8(ctx.R4 + 27u, (byte)ctx.R0);
            NTRModern.ARM7.Scheduler.Cycles += 4;
            goto L_3800EB4;
        L_3800BEC: // 0x03800BEC
            NTRModern.ARM7.Scheduler.Cycles += 10;
            ctx.R0 = ctx.R1;
            ctx.R0 = Memory.Read8(ctx.R0);
            // Bytes 14 to 17, written by this entry and its neighbours, are the per-note
            // parameters. Storing 255 in one of them turns its setter off at L_3800994.
            Memory.Write8(ctx.R4 + 14u, (byte)ctx.R0);
            NTRModern.ARM7.Scheduler.Cycles += 4;
            goto L_3800EB4;
        L_3800BF4: // 0x03800BF4
            NTRModern.ARM7.Scheduler.Cycles += 10;
            ctx.R0 = ctx.R1;
            ctx.R0 = Memory.Read8(ctx.R0);
            Memory.Write8(ctx.R4 + 15u, (byte)ctx.R0);
            NTRModern.ARM7.Scheduler.Cycles += 4;
            goto L_3800EB4;
        L_3800BFC: // 0x03800BFC
            NTRModern.ARM7.Scheduler.Cycles += 10;
            ctx.R0 = ctx.R1;
            ctx.R0 = Memory.Read8(ctx.R0);
            Memory.Write8(ctx.R4 + 16u, (byte)ctx.R0);
            NTRModern.ARM7.Scheduler.Cycles += 4;
            goto L_3800EB4;
        L_3800C04: // 0x03800C04
            NTRModern.ARM7.Scheduler.Cycles += 10;
            ctx.R0 = ctx.R1;
            ctx.R0 = Memory.Read8(ctx.R0);
            Memory.Write8(ctx.R4 + 17u, (byte)ctx.R0);
            NTRModern.ARM7.Scheduler.Cycles += 4;
            goto L_3800EB4;
        L_3800C0C: // 0x03800C0C
            NTRModern.ARM7.Scheduler.Cycles += 12;
            // Loop start saves +40 in the same slot stack that command 149 uses and stores the
            // operand as the repeat count beside it. For example, at depth 0 the word goes to +44,
            // the count to +56, and the depth becomes 1. At depth 3 the operand is consumed and
            // nothing is saved.
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 + 59;
            ctx.R0 = Memory.Read8(ctx.R0);
            lhs = ctx.R0;
            rhs = 3;
            ctx.C = lhs >= rhs;
            if (ctx.C)
            {
                NTRModern.ARM7.Scheduler.Cycles += 4;
                goto L_3800CE4;
            }
            NTRModern.ARM7.Scheduler.Cycles += 40;
            ctx.R0 = ctx.R0 << 2;
            ctx.R1 = Loads.Word(ctx.R4 + 40);
            ctx.R0 = ctx.R4 + ctx.R0;
            Memory.Write32(ctx.R0 + 44u, ctx.R1);
            ctx.R0 = ctx.R13 + 88;
            ctx.R1 = Memory.Read8(ctx.R0);
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 + 59;
            ctx.R0 = Memory.Read8(ctx.R0);
            ctx.R0 = ctx.R4 + ctx.R0;
            ctx.R0 = ctx.R0 + 56;
            // The count byte sits beside the slots. The slot for depth d is at +44 + 4d and its
            // count at +56 + d.
            Memory.Write8(ctx.R0, (byte)ctx.R1);
            ctx.R0 = Loads.Word(ctx.R13 + 40);
            ctx.R0 = Memory.Read8(ctx.R0);
            // R1 = depth + 1 is stored by L_3800C34, which L_3800E76 also uses to store a lowered
            // depth.
            ctx.R1 = ctx.R0 + 1;
        L_3800C34: // 0x03800C34
            NTRModern.ARM7.Scheduler.Cycles += 8;
            Recomp.NoteBlock(ctx, 58723380);
            if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent) Recomp.HandleEvents(ctx, 58723380);
            ctx.R0 = Loads.Word(ctx.R13 + 40);
            Memory.Write8(ctx.R0, (byte)ctx.R1);
            NTRModern.ARM7.Scheduler.Cycles += 4;
            goto L_3800EB4;
        L_3800C3A: // 0x03800C3A
            NTRModern.ARM7.Scheduler.Cycles += 38;
            // Bit 3, the reuse mode, is set from bit 0 of the operand: shifting left 31 and then
            // right 28 gives 8 or 0. It is stored before FUN_038005A4 gets this track, the context
            // and -1, and before FUN_038005E8 gets this track.
            ctx.R0 = Memory.Read8(ctx.R4);
            ctx.R1 = Loads.Word(ctx.R13 + 56);
            ctx.R2 = 0;
            ctx.R0 = ctx.R0 & ~ctx.R1;
            ctx.R1 = ctx.R13 + 88;
            ctx.R1 = Memory.Read8(ctx.R1);
            ctx.R2 = ~ctx.R2;
            ctx.R1 = ctx.R1 << 31;
            ctx.R1 = ctx.R1 >> 28;
            ctx.R0 = ctx.R0 | ctx.R1;
            Memory.Write8(ctx.R4, (byte)ctx.R0);
            ctx.R1 = Loads.Word(ctx.R13 + 8);
            lhs = ctx.R4;
            rhs = 0;
            res = lhs + rhs;
            ctx.N = (int)res < 0;
            ctx.Z = res == 0;
            ctx.C = res < lhs;
            ctx.V = (int)((lhs ^ res) & (rhs ^ res)) < 0;
            ctx.R0 = res;
            NTRModern.ARM7.Scheduler.Cycles += 4;
            ctx.R14 = 0x03800C59;
            Recomp.PushActiveCall(58723416);
            Funcs.FUN_038005A4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding) if (Recomp.TryResumeAt(58723416)) goto L_3800C58; else return;
        L_3800C58: // 0x03800C58
            NTRModern.ARM7.Scheduler.Cycles += 6;
            lhs = ctx.R4;
            rhs = 0;
            res = lhs + rhs;
            ctx.N = (int)res < 0;
            ctx.Z = res == 0;
            ctx.C = res < lhs;
            ctx.V = (int)((lhs ^ res) & (rhs ^ res)) < 0;
            ctx.R0 = res;
            NTRModern.ARM7.Scheduler.Cycles += 4;
            ctx.R14 = 0x03800C5F;
            Recomp.PushActiveCall(58723422);
            Funcs.FUN_038005E8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding) if (Recomp.TryResumeAt(58723422)) goto L_3800C5E; else return;
        L_3800C5E: // 0x03800C5E
            NTRModern.ARM7.Scheduler.Cycles += 2;
            NTRModern.ARM7.Scheduler.Cycles += 4;
            goto L_3800EB4;
        L_3800C60: // 0x03800C60
            NTRModern.ARM7.Scheduler.Cycles += 16;
            // FUN_03800F64 gets the track, the context and the operand byte.
            ctx.R2 = ctx.R13 + 88;
            ctx.R1 = Loads.Word(ctx.R13 + 8);
            ctx.R2 = Memory.Read8(ctx.R2);
            lhs = ctx.R4;
            rhs = 0;
            res = lhs + rhs;
            ctx.N = (int)res < 0;
            ctx.Z = res == 0;
            ctx.C = res < lhs;
            ctx.V = (int)((lhs ^ res) & (rhs ^ res)) < 0;
            ctx.R0 = res;
            NTRModern.ARM7.Scheduler.Cycles += 4;
            ctx.R14 = 0x03800C6D;
            Recomp.PushActiveCall(58723436);
            Funcs.FUN_03800F64(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding) if (Recomp.TryResumeAt(58723436)) goto L_3800C6C; else return;
        L_3800C6C: // 0x03800C6C
            NTRModern.ARM7.Scheduler.Cycles += 2;
            NTRModern.ARM7.Scheduler.Cycles += 4;
            goto L_3800EB4;
        L_3800C6E: // 0x03800C6E
            NTRModern.ARM7.Scheduler.Cycles += 24;
            // The operand plus the signed transpose is stored as byte 20, the previous note for
            // the bit 5 offset. The shared tail then ORs 32 into byte 0, which sets bit 5. For
            // example, operand 60 with transpose -12 stores 48.
            ctx.R0 = ctx.R1;
            ctx.R1 = Memory.Read8(ctx.R0);
            ctx.R0 = 19;
            ctx.R0 = (uint)(sbyte)Memory.Read8(ctx.R4 + ctx.R0);
            ctx.R0 = ctx.R1 + ctx.R0;
            Memory.Write8(ctx.R4 + 20u, (byte)ctx.R0);
            ctx.R1 = Memory.Read8(ctx.R4);
            ctx.R0 = 32;
            NTRModern.ARM7.Scheduler.Cycles += 4;
            goto L_3800A2C;
        L_3800C80: // 0x03800C80
            NTRModern.ARM7.Scheduler.Cycles += 22;
            // Bit 5 is cleared with the mask 32 from sp+60 and set from bit 0 of the operand:
            // shifting left 31 and then right 26 gives 32 or 0.
            ctx.R0 = Memory.Read8(ctx.R4);
            ctx.R1 = Loads.Word(ctx.R13 + 60);
            ctx.R0 = ctx.R0 & ~ctx.R1;
            ctx.R1 = ctx.R13 + 88;
            ctx.R1 = Memory.Read8(ctx.R1);
            ctx.R1 = ctx.R1 << 31;
            ctx.R1 = ctx.R1 >> 26;
            NTRModern.ARM7.Scheduler.Cycles += 4;
            goto L_3800A2C;
        L_3800C90: // 0x03800C90
            NTRModern.ARM7.Scheduler.Cycles += 10;
            ctx.R0 = 0;
            // The operand is read as sbyte and stored as a byte into the transpose at +19, so the
            // bit pattern is unchanged. 244 stays 244 and reads back as -12.
            ctx.R0 = (uint)(sbyte)Memory.Read8(ctx.R1 + ctx.R0);
            Memory.Write8(ctx.R4 + 19u, (byte)ctx.R0);
            NTRModern.ARM7.Scheduler.Cycles += 4;
            goto L_3800EB4;
        L_3800C98: // 0x03800C98
            NTRModern.ARM7.Scheduler.Cycles += 10;
            ctx.R0 = 0;
            ctx.R0 = (uint)(sbyte)Memory.Read8(ctx.R1 + ctx.R0);
            Memory.Write8(ctx.R4 + 6u, (byte)ctx.R0);
            NTRModern.ARM7.Scheduler.Cycles += 4;
            goto L_3800EB4;
        L_3800CA0: // 0x03800CA0
            NTRModern.ARM7.Scheduler.Cycles += 12;
            ctx.R0 = ctx.R1;
            ctx.R0 = Memory.Read8(ctx.R0);
            // 64 is subtracted before the store. Operand 64 stores 0, operand 0 stores 192 (-64 as
            // a byte), and operand 127 stores 63.
            ctx.R0 = ctx.R0 - 64;
            Memory.Write8(ctx.R4 + 8u, (byte)ctx.R0);
            NTRModern.ARM7.Scheduler.Cycles += 4;
            goto L_3800EB4;
        L_3800CAA: // 0x03800CAA
            NTRModern.ARM7.Scheduler.Cycles += 14;
            // The word at this constant address gates the entry, and when it is 0 the operand is
            // dropped. Otherwise FUN_03800EFC gets the context and the operand byte, read through
            // R1, which still points at sp+88.
            ctx.R0 = 58743888;
            ctx.R0 = Loads.Word(ctx.R0);
            lhs = ctx.R0;
            rhs = 0;
            res = lhs - rhs;
            ctx.N = (int)res < 0;
            ctx.Z = res == 0;
            ctx.C = lhs >= rhs;
            ctx.V = (int)((lhs ^ rhs) & (lhs ^ res)) < 0;
            if (ctx.Z)
            {
                NTRModern.ARM7.Scheduler.Cycles += 4;
                goto L_3800CE4;
            }
            NTRModern.ARM7.Scheduler.Cycles += 12;
            ctx.R0 = Loads.Word(ctx.R13 + 8);
            ctx.R1 = Memory.Read8(ctx.R1);
            NTRModern.ARM7.Scheduler.Cycles += 4;
            ctx.R14 = 0x03800CBB;
            Recomp.PushActiveCall(58723514);
            Funcs.FUN_03800EFC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding) if (Recomp.TryResumeAt(58723514)) goto L_3800CBA; else return;
        L_3800CBA: // 0x03800CBA
            NTRModern.ARM7.Scheduler.Cycles += 2;
            NTRModern.ARM7.Scheduler.Cycles += 4;
            goto L_3800EB4;
        L_3800CBC: // 0x03800CBC
            NTRModern.ARM7.Scheduler.Cycles += 4;
            ctx.Z = ctx.R5 == 0;
            if (!ctx.Z)
            {
                NTRModern.ARM7.Scheduler.Cycles += 6;
                ctx.R2 = Loads.Word(ctx.R13 + 16);
                NTRModern.ARM7.Scheduler.Cycles += 4;
                goto L_3800CC6;
            }
            NTRModern.ARM7.Scheduler.Cycles += 4;
        L_3800CC4: // 0x03800CC4
            NTRModern.ARM7.Scheduler.Cycles += 2;
            ctx.R2 = 1;
        L_3800CC6: // 0x03800CC6
            NTRModern.ARM7.Scheduler.Cycles += 10;
            ctx.R1 = Loads.Word(ctx.R13 + 8);
            lhs = ctx.R4;
            rhs = 0;
            res = lhs + rhs;
            ctx.N = (int)res < 0;
            ctx.Z = res == 0;
            ctx.C = res < lhs;
            ctx.V = (int)((lhs ^ res) & (rhs ^ res)) < 0;
            ctx.R0 = res;
            NTRModern.ARM7.Scheduler.Cycles += 4;
            ctx.R14 = 0x03800CCF;
            Recomp.PushActiveCall(58723534);
            Funcs.FUN_03800488(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding) if (Recomp.TryResumeAt(58723534)) goto L_3800CCE; else return;
        L_3800CCE: // 0x03800CCE
            NTRModern.ARM7.Scheduler.Cycles += 12;
            // Shifting left 16 and then arithmetically right 16 keeps the operand as a signed
            // 16-bit value. For example, 0x18000 becomes -32768.
            ctx.R0 = ctx.R0 << 16;
            ctx.R1 = (uint)((int)ctx.R0 >> 16);
            ctx.R0 = Loads.Word(ctx.R13 + 20);
            ctx.Z = ctx.R0 == 0;
            if (ctx.Z)
            {
                NTRModern.ARM7.Scheduler.Cycles += 4;
                goto L_3800CE4;
            }
            NTRModern.ARM7.Scheduler.Cycles += 4;
            // Only 224, 225 and 227 have stores. 226 and 228 to 239 are dropped after their
            // operand is read.
            res = ctx.R6 - 224;
            ctx.Z = res == 0;
            if (ctx.Z)
            {
                NTRModern.ARM7.Scheduler.Cycles += 4;
                goto L_3800CEC;
            }
            NTRModern.ARM7.Scheduler.Cycles += 4;
            res = ctx.R6 - 225;
            ctx.Z = res == 0;
            if (ctx.Z)
            {
                NTRModern.ARM7.Scheduler.Cycles += 4;
                goto L_3800CE6;
            }
            NTRModern.ARM7.Scheduler.Cycles += 4;
            res = ctx.R6 - 227;
            ctx.Z = res == 0;
            if (ctx.Z)
            {
                NTRModern.ARM7.Scheduler.Cycles += 4;
                goto L_3800CF0;
            }
        L_3800CE4: // 0x03800CE4
            NTRModern.ARM7.Scheduler.Cycles += 2;
            NTRModern.ARM7.Scheduler.Cycles += 4;
            goto L_3800EB4;
        L_3800CE6: // 0x03800CE6
            NTRModern.ARM7.Scheduler.Cycles += 8;
            // Command 225 writes halfword 24 of the context, not of the track.
            ctx.R0 = Loads.Word(ctx.R13 + 8);
            Memory.Write16(ctx.R0 + 24u, (ushort)ctx.R1);
            NTRModern.ARM7.Scheduler.Cycles += 4;
            goto L_3800EB4;
        L_3800CEC: // 0x03800CEC
            NTRModern.ARM7.Scheduler.Cycles += 4;
            // Command 224 sets track halfword 28.
            Memory.Write16(ctx.R4 + 28u, (ushort)ctx.R1);
            NTRModern.ARM7.Scheduler.Cycles += 4;
            goto L_3800EB4;
        L_3800CF0: // 0x03800CF0
            NTRModern.ARM7.Scheduler.Cycles += 4;
            // Command 227 sets track halfword 22, the starting value copied into channel halfword
            // 50 for each note.
            Memory.Write16(ctx.R4 + 22u, (ushort)ctx.R1);
            NTRModern.ARM7.Scheduler.Cycles += 4;
            goto L_3800EB4;
        L_3800CF4: // 0x03800CF4
            NTRModern.ARM7.Scheduler.Cycles += 6;
            lhs = ctx.R4;
            rhs = 0;
            res = lhs + rhs;
            ctx.N = (int)res < 0;
            ctx.Z = res == 0;
            ctx.C = res < lhs;
            ctx.V = (int)((lhs ^ res) & (rhs ^ res)) < 0;
            ctx.R0 = res;
            NTRModern.ARM7.Scheduler.Cycles += 4;
            ctx.R14 = 0x03800CFB;
            Recomp.PushActiveCall(58723578);
            // The 176 group first reads a variable index byte. It then reads a 16-bit operand in
            // mode 1, or in the prefix mode.
            Funcs.FUN_038000F0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding) if (Recomp.TryResumeAt(58723578)) goto L_3800CFA; else return;
        L_3800CFA: // 0x03800CFA
            NTRModern.ARM7.Scheduler.Cycles += 6;
            // sp+28 keeps the variable index across the operand read.
            Memory.Write32(ctx.R13 + 28u, ctx.R0);
            ctx.Z = ctx.R5 == 0;
            if (!ctx.Z)
            {
                NTRModern.ARM7.Scheduler.Cycles += 6;
                ctx.R2 = Loads.Word(ctx.R13 + 16);
                NTRModern.ARM7.Scheduler.Cycles += 4;
                goto L_3800D06;
            }
            NTRModern.ARM7.Scheduler.Cycles += 4;
        L_3800D04: // 0x03800D04
            NTRModern.ARM7.Scheduler.Cycles += 2;
            ctx.R2 = 1;
        L_3800D06: // 0x03800D06
            NTRModern.ARM7.Scheduler.Cycles += 10;
            ctx.R1 = Loads.Word(ctx.R13 + 8);
            lhs = ctx.R4;
            rhs = 0;
            res = lhs + rhs;
            ctx.N = (int)res < 0;
            ctx.Z = res == 0;
            ctx.C = res < lhs;
            ctx.V = (int)((lhs ^ res) & (rhs ^ res)) < 0;
            ctx.R0 = res;
            NTRModern.ARM7.Scheduler.Cycles += 4;
            ctx.R14 = 0x03800D0F;
            Recomp.PushActiveCall(58723598);
            Funcs.FUN_03800488(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding) if (Recomp.TryResumeAt(58723598)) goto L_3800D0E; else return;
        L_3800D0E: // 0x03800D0E
            NTRModern.ARM7.Scheduler.Cycles += 16;
            // The operand is sign-extended from 16 bits into R7, the value that each case below
            // applies.
            ctx.R0 = ctx.R0 << 16;
            res = (uint)((int)ctx.R0 >> 16);
            ctx.N = (int)res < 0;
            ctx.Z = res == 0;
            ctx.C = (ctx.R0 & 0x8000) != 0;
            ctx.R7 = res;
            // A 0 pointer, or a false condition, drops the command after both operands were
            // consumed.
            ctx.R0 = Loads.Word(ctx.R13 + 8);
            // FUN_03800EFC gets the context and the saved index. Each case below uses its R0
            // result as the address of a signed halfword variable.
            ctx.R1 = Loads.Word(ctx.R13 + 28);
            NTRModern.ARM7.Scheduler.Cycles += 4;
            ctx.R14 = 0x03800D1B;
            Recomp.PushActiveCall(58723610);
            Funcs.FUN_03800EFC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding) if (Recomp.TryResumeAt(58723610)) goto L_3800D1A; else return;
        L_3800D1A: // 0x03800D1A
            NTRModern.ARM7.Scheduler.Cycles += 10;
            ctx.R5 = ctx.R0;
            ctx.R0 = Loads.Word(ctx.R13 + 20);
            ctx.Z = ctx.R0 == 0;
            if (ctx.Z)
            {
                NTRModern.ARM7.Scheduler.Cycles += 4;
                goto L_3800D7A;
            }
            NTRModern.ARM7.Scheduler.Cycles += 4;
            ctx.Z = ctx.R5 == 0;
            if (ctx.Z)
            {
                NTRModern.ARM7.Scheduler.Cycles += 4;
                goto L_3800D7A;
            }
            NTRModern.ARM7.Scheduler.Cycles += 6;
            // Command minus 176 indexes 0..13. Values above 13 are ignored. Entries that point at
            // L_3800EB4 are ignored.
            ctx.R6 = ctx.R6 - 176;
            // 190 and 191 give 14 and 15, so the unsigned compare sends them to L_3800D7A to be
            // ignored.
            lhs = ctx.R6;
            rhs = 13;
            res = lhs - rhs;
            ctx.Z = res == 0;
            ctx.C = lhs >= rhs;
            if (ctx.C && !ctx.Z)
            {
                NTRModern.ARM7.Scheduler.Cycles += 4;
                goto L_3800D7A;
            }
            NTRModern.ARM7.Scheduler.Cycles += 14;
            // The signed halfword at 58723640 + 2*index is added to 58723642. Any other target
            // throws SwitchError.
            ctx.R0 = ctx.R6 + ctx.R6;
            ctx.R0 = ctx.R0 + 58723634;
            ctx.R0 = Loads.Halfword(ctx.R0 + 6u);
            ctx.R0 = ctx.R0 << 16;
            ctx.R0 = (uint)((int)ctx.R0 >> 16);
            target = 58723642 + ctx.R0;
            NTRModern.ARM7.Scheduler.Cycles += CPUTiming.JumpCycles(target, true);
            switch (target & 0xFFFFFFFE)
            {
                case 58723668u:
                    goto L_3800D54;
                case 58723672u:
                    goto L_3800D58;
                case 58723682u:
                    goto L_3800D62;
                case 58723690u:
                    goto L_3800D6A;
                case 58723702u:
                    goto L_3800D76;
                case 58723720u:
                    goto L_3800D88;
                case 58723742u:
                    goto L_3800D9E;
                case 58723774u:
                    goto L_3800DBE;
                case 58723806u:
                    goto L_3800DDE;
                case 58723824u:
                    goto L_3800DF0;
                case 58723842u:
                    goto L_3800E02;
                case 58723860u:
                    goto L_3800E14;
                case 58723878u:
                    goto L_3800E26;
                case 58724020u:
                    goto L_3800EB4;
                default:
                    throw Recomp.SwitchError("FUN_0380079C", 58723638, target);
            }
        L_3800D54: // 0x03800D54
            NTRModern.ARM7.Scheduler.Cycles += 4;
            // This case stores the operand into the variable directly.
            Memory.Write16(ctx.R5, (ushort)ctx.R7);
            NTRModern.ARM7.Scheduler.Cycles += 4;
            goto L_3800EB4;
        L_3800D58: // 0x03800D58
            NTRModern.ARM7.Scheduler.Cycles += 8;
            // Adds the operand. The shared store keeps 16 bits, so 32767 + 1 reads back as -32768.
            ctx.R0 = 0;
            ctx.R0 = Loads.SignedHalfword(ctx.R5 + ctx.R0);
            ctx.R0 = ctx.R0 + ctx.R7;
        // Shared store for the arithmetic cases. Only the low 16 bits of R0 are written.
        L_3800D5E: // 0x03800D5E
            NTRModern.ARM7.Scheduler.Cycles += 4;
            Recomp.NoteBlock(ctx, 58723678);
            if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent) Recomp.HandleEvents(ctx, 58723678);
            Memory.Write16(ctx.R5, (ushort)ctx.R0);
            NTRModern.ARM7.Scheduler.Cycles += 4;
            goto L_3800EB4;
        L_3800D62: // 0x03800D62
            NTRModern.ARM7.Scheduler.Cycles += 10;
            ctx.R0 = 0;
            // This case subtracts the operand and stores through L_3800D5E, which keeps 16 bits.
            ctx.R0 = Loads.SignedHalfword(ctx.R5 + ctx.R0);
            ctx.R0 = ctx.R0 - ctx.R7;
            NTRModern.ARM7.Scheduler.Cycles += 4;
            goto L_3800D5E;
        L_3800D6A: // 0x03800D6A
            NTRModern.ARM7.Scheduler.Cycles += 10;
            ctx.R0 = 0;
            ctx.R0 = Loads.SignedHalfword(ctx.R5 + ctx.R0);
            // This case multiplies the variable by the operand, and the store keeps the low 16
            // bits. For example, 300 times 300 = 90000 is stored as 24464.
            ctx.R1 = ctx.R0;
            NTRModern.ARM7.Scheduler.Cycles += CPUTiming.Multiply(ctx.R1);
            ctx.R1 = ctx.R7 * ctx.R1;
        L_3800D72: // 0x03800D72
            NTRModern.ARM7.Scheduler.Cycles += 4;
            Recomp.NoteBlock(ctx, 58723698);
            if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent) Recomp.HandleEvents(ctx, 58723698);
            Memory.Write16(ctx.R5, (ushort)ctx.R1);
            NTRModern.ARM7.Scheduler.Cycles += 4;
            goto L_3800EB4;
        L_3800D76: // 0x03800D76
            NTRModern.ARM7.Scheduler.Cycles += 4;
            // A zero operand skips FUN_037FFE84 and leaves the variable unchanged.
            ctx.Z = ctx.R7 == 0;
            if (!ctx.Z)
            {
                NTRModern.ARM7.Scheduler.Cycles += 4;
                goto L_3800D7C;
            }
        L_3800D7A: // 0x03800D7A
            NTRModern.ARM7.Scheduler.Cycles += 2;
            NTRModern.ARM7.Scheduler.Cycles += 4;
            goto L_3800EB4;
        // FUN_037FFE84 gets the variable in R0 and the operand in R1. Its R0 result is stored.
        L_3800D7C: // 0x03800D7C
            NTRModern.ARM7.Scheduler.Cycles += 12;
            ctx.R0 = 0;
            ctx.R0 = Loads.SignedHalfword(ctx.R5 + ctx.R0);
            lhs = ctx.R7;
            rhs = 0;
            res = lhs + rhs;
            ctx.N = (int)res < 0;
            ctx.Z = res == 0;
            ctx.C = res < lhs;
            ctx.V = (int)((lhs ^ res) & (rhs ^ res)) < 0;
            ctx.R1 = res;
            NTRModern.ARM7.Scheduler.Cycles += 4;
            ctx.R14 = 0x03800D87;
            Recomp.PushActiveCall(58723718);
            Funcs.FUN_037FFE84(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding) if (Recomp.TryResumeAt(58723718)) goto L_3800D86; else return;
        L_3800D86: // 0x03800D86
            NTRModern.ARM7.Scheduler.Cycles += 2;
            NTRModern.ARM7.Scheduler.Cycles += 4;
            goto L_3800D5E;
        L_3800D88: // 0x03800D88
            NTRModern.ARM7.Scheduler.Cycles += 4;
            // A non-negative operand shifts the variable left by the operand's low 8 bits. A
            // negative operand shifts it arithmetically right by the operand's negation. For
            // example, 3 with operand 2 gives 12, and -8 with operand -1 gives -4.
            lhs = ctx.R7;
            rhs = 0;
            res = lhs - rhs;
            ctx.N = (int)res < 0;
            ctx.C = lhs >= rhs;
            ctx.V = (int)((lhs ^ rhs) & (lhs ^ res)) < 0;
            if (ctx.N != ctx.V)
            {
                NTRModern.ARM7.Scheduler.Cycles += 4;
                goto L_3800D94;
            }
            NTRModern.ARM7.Scheduler.Cycles += 12;
            ctx.R0 = 0;
            ctx.R0 = Loads.SignedHalfword(ctx.R5 + ctx.R0);
            ctx.R0 = Shifter.LSL(ctx.R0, ctx.R7 & 0xFF);
            NTRModern.ARM7.Scheduler.Cycles += 4;
            goto L_3800D5E;
        L_3800D94: // 0x03800D94
            NTRModern.ARM7.Scheduler.Cycles += 14;
            ctx.R0 = 0;
            ctx.R1 = Loads.SignedHalfword(ctx.R5 + ctx.R0);
            lhs = 0;
            rhs = ctx.R7;
            res = lhs - rhs;
            ctx.C = lhs >= rhs;
            ctx.R0 = res;
            ctx.R1 = Shifter.ASR(ctx.R1, ctx.R0 & 0xFF);
            NTRModern.ARM7.Scheduler.Cycles += 4;
            goto L_3800D72;
        L_3800D9E: // 0x03800D9E
            NTRModern.ARM7.Scheduler.Cycles += 6;
            // R6 records whether the operand was negative, and R7 becomes its magnitude,
            // sign-extended from 16 bits again.
            ctx.R6 = 0;
            lhs = ctx.R7;
            rhs = 0;
            res = lhs - rhs;
            ctx.N = (int)res < 0;
            ctx.Z = res == 0;
            ctx.C = lhs >= rhs;
            ctx.V = (int)((lhs ^ rhs) & (lhs ^ res)) < 0;
            if (ctx.N == ctx.V)
            {
                NTRModern.ARM7.Scheduler.Cycles += 4;
                goto L_3800DAC;
            }
            NTRModern.ARM7.Scheduler.Cycles += 8;
            lhs = 0;
            rhs = ctx.R7;
            res = lhs - rhs;
            ctx.V = (int)((lhs ^ rhs) & (lhs ^ res)) < 0;
            ctx.R0 = res;
            ctx.R0 = ctx.R0 << 16;
            ctx.R6 = 1;
            res = (uint)((int)ctx.R0 >> 16);
            ctx.N = (int)res < 0;
            ctx.Z = res == 0;
            ctx.C = (ctx.R0 & 0x8000) != 0;
            ctx.R7 = res;
        L_3800DAC: // 0x03800DAC
            NTRModern.ARM7.Scheduler.Cycles += 4;
            NTRModern.ARM7.Scheduler.Cycles += 4;
            ctx.R14 = 0x03800DB1;
            Recomp.PushActiveCall(58723760);
            Funcs.FUN_037FF368(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding) if (Recomp.TryResumeAt(58723760)) goto L_3800DB0; else return;
        L_3800DB0: // 0x03800DB0
            NTRModern.ARM7.Scheduler.Cycles += 10;
            // FUN_037FF368's R0 result is multiplied by R7 + 1 and shifted right 16. For example,
            // a result of 32768 with operand 3 gives 32768 times 4, shifted right 16, which is 2.
            // It becomes -2 if the operand was negative.
            ctx.R1 = ctx.R7 + 1;
            NTRModern.ARM7.Scheduler.Cycles += CPUTiming.Multiply(ctx.R1);
            ctx.R1 = ctx.R0 * ctx.R1;
            ctx.R0 = (uint)((int)ctx.R1 >> 16);
            ctx.Z = ctx.R6 == 0;
            if (ctx.Z)
            {
                NTRModern.ARM7.Scheduler.Cycles += 4;
                goto L_3800DBC;
            }
            NTRModern.ARM7.Scheduler.Cycles += 2;
            ctx.R0 = 0 - ctx.R0;
        L_3800DBC: // 0x03800DBC
            NTRModern.ARM7.Scheduler.Cycles += 2;
            NTRModern.ARM7.Scheduler.Cycles += 4;
            goto L_3800D5E;
        L_3800DBE: // 0x03800DBE
            NTRModern.ARM7.Scheduler.Cycles += 12;
            // The six comparison cases set R2 to 1 or 0 and then merge it into bit 6. For example,
            // variable 5 and operand 5 give: equal 1, at-least 1, greater 0, at-most 1, less 0,
            // not-equal 0.
            ctx.R0 = 0;
            ctx.R0 = Loads.SignedHalfword(ctx.R5 + ctx.R0);
            ctx.R2 = 1;
            res = ctx.R0 - ctx.R7;
            ctx.Z = res == 0;
            if (ctx.Z)
            {
                NTRModern.ARM7.Scheduler.Cycles += 4;
                goto L_3800DCA;
            }
            NTRModern.ARM7.Scheduler.Cycles += 2;
            ctx.R2 = 0;
        L_3800DCA: // 0x03800DCA
            NTRModern.ARM7.Scheduler.Cycles += 8;
            ctx.R0 = Memory.Read8(ctx.R4);
            ctx.R1 = Loads.Word(ctx.R13 + 64);
        L_3800DCE: // 0x03800DCE
            NTRModern.ARM7.Scheduler.Cycles += 10;
            Recomp.NoteBlock(ctx, 58723790);
            if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent) Recomp.HandleEvents(ctx, 58723790);
            // The merge clears bit 6 with the case's mask and sets it from bit 0 of R2. Shifting
            // left 24, right 24, left 31 and right 25 turns 1 into 64 and 0 into 0.
            ctx.R0 = ctx.R0 & ~ctx.R1;
            ctx.R1 = ctx.R2 << 24;
            ctx.R1 = ctx.R1 >> 24;
            ctx.R1 = ctx.R1 << 31;
            ctx.R1 = ctx.R1 >> 25;
        L_3800DD8: // 0x03800DD8
            NTRModern.ARM7.Scheduler.Cycles += 6;
            ctx.R0 = ctx.R0 | ctx.R1;
            Memory.Write8(ctx.R4, (byte)ctx.R0);
            NTRModern.ARM7.Scheduler.Cycles += 4;
            goto L_3800EB4;
        L_3800DDE: // 0x03800DDE
            NTRModern.ARM7.Scheduler.Cycles += 12;
            // R2 stays 1 when the variable is at least the operand (signed, N equal to V).
            ctx.R0 = 0;
            ctx.R0 = Loads.SignedHalfword(ctx.R5 + ctx.R0);
            ctx.R2 = 1;
            lhs = ctx.R0;
            rhs = ctx.R7;
            res = lhs - rhs;
            ctx.N = (int)res < 0;
            ctx.V = (int)((lhs ^ rhs) & (lhs ^ res)) < 0;
            if (ctx.N == ctx.V)
            {
                NTRModern.ARM7.Scheduler.Cycles += 4;
                goto L_3800DEA;
            }
            NTRModern.ARM7.Scheduler.Cycles += 2;
            ctx.R2 = 0;
        L_3800DEA: // 0x03800DEA
            NTRModern.ARM7.Scheduler.Cycles += 10;
            ctx.R0 = Memory.Read8(ctx.R4);
            ctx.R1 = Loads.Word(ctx.R13 + 68);
            NTRModern.ARM7.Scheduler.Cycles += 4;
            goto L_3800DCE;
        L_3800DF0: // 0x03800DF0
            NTRModern.ARM7.Scheduler.Cycles += 12;
            // R2 stays 1 only when the variable is greater than the operand (Z clear and N equal
            // to V).
            ctx.R0 = 0;
            ctx.R0 = Loads.SignedHalfword(ctx.R5 + ctx.R0);
            ctx.R2 = 1;
            lhs = ctx.R0;
            rhs = ctx.R7;
            res = lhs - rhs;
            ctx.N = (int)res < 0;
            ctx.Z = res == 0;
            ctx.V = (int)((lhs ^ rhs) & (lhs ^ res)) < 0;
            if (!ctx.Z && ctx.N == ctx.V)
            {
                NTRModern.ARM7.Scheduler.Cycles += 4;
                goto L_3800DFC;
            }
            NTRModern.ARM7.Scheduler.Cycles += 2;
            ctx.R2 = 0;
        L_3800DFC: // 0x03800DFC
            NTRModern.ARM7.Scheduler.Cycles += 10;
            ctx.R0 = Memory.Read8(ctx.R4);
            ctx.R1 = Loads.Word(ctx.R13 + 72);
            NTRModern.ARM7.Scheduler.Cycles += 4;
            goto L_3800DCE;
        L_3800E02: // 0x03800E02
            NTRModern.ARM7.Scheduler.Cycles += 12;
            // R2 stays 1 when the variable is at most the operand (Z set, or N different from V).
            ctx.R0 = 0;
            ctx.R0 = Loads.SignedHalfword(ctx.R5 + ctx.R0);
            ctx.R2 = 1;
            lhs = ctx.R0;
            rhs = ctx.R7;
            res = lhs - rhs;
            ctx.N = (int)res < 0;
            ctx.Z = res == 0;
            ctx.V = (int)((lhs ^ rhs) & (lhs ^ res)) < 0;
            if (ctx.Z || ctx.N != ctx.V)
            {
                NTRModern.ARM7.Scheduler.Cycles += 4;
                goto L_3800E0E;
            }
            NTRModern.ARM7.Scheduler.Cycles += 2;
            ctx.R2 = 0;
        L_3800E0E: // 0x03800E0E
            NTRModern.ARM7.Scheduler.Cycles += 10;
            ctx.R0 = Memory.Read8(ctx.R4);
            ctx.R1 = Loads.Word(ctx.R13 + 76);
            NTRModern.ARM7.Scheduler.Cycles += 4;
            goto L_3800DCE;
        L_3800E14: // 0x03800E14
            NTRModern.ARM7.Scheduler.Cycles += 12;
            // R2 stays 1 only when the variable is less than the operand (N different from V).
            ctx.R0 = 0;
            ctx.R0 = Loads.SignedHalfword(ctx.R5 + ctx.R0);
            ctx.R2 = 1;
            lhs = ctx.R0;
            rhs = ctx.R7;
            res = lhs - rhs;
            ctx.N = (int)res < 0;
            ctx.V = (int)((lhs ^ rhs) & (lhs ^ res)) < 0;
            if (ctx.N != ctx.V)
            {
                NTRModern.ARM7.Scheduler.Cycles += 4;
                goto L_3800E20;
            }
            NTRModern.ARM7.Scheduler.Cycles += 2;
            ctx.R2 = 0;
        L_3800E20: // 0x03800E20
            NTRModern.ARM7.Scheduler.Cycles += 10;
            ctx.R0 = Memory.Read8(ctx.R4);
            ctx.R1 = Loads.Word(ctx.R13 + 80);
            NTRModern.ARM7.Scheduler.Cycles += 4;
            goto L_3800DCE;
        L_3800E26: // 0x03800E26
            NTRModern.ARM7.Scheduler.Cycles += 12;
            // R2 stays 1 only when the variable differs from the operand.
            ctx.R0 = 0;
            ctx.R0 = Loads.SignedHalfword(ctx.R5 + ctx.R0);
            ctx.R2 = 1;
            res = ctx.R0 - ctx.R7;
            ctx.Z = res == 0;
            if (!ctx.Z)
            {
                NTRModern.ARM7.Scheduler.Cycles += 4;
                goto L_3800E32;
            }
            NTRModern.ARM7.Scheduler.Cycles += 2;
            ctx.R2 = 0;
        L_3800E32: // 0x03800E32
            NTRModern.ARM7.Scheduler.Cycles += 10;
            ctx.R0 = Memory.Read8(ctx.R4);
            ctx.R1 = Loads.Word(ctx.R13 + 84);
            NTRModern.ARM7.Scheduler.Cycles += 4;
            goto L_3800DCE;
        L_3800E38: // 0x03800E38
            NTRModern.ARM7.Scheduler.Cycles += 8;
            // The 240 group has no operand, so the execute flag is tested first. A suppressed flow
            // command consumes only its own byte.
            ctx.R0 = Loads.Word(ctx.R13 + 20);
            ctx.Z = ctx.R0 == 0;
            if (ctx.Z)
            {
                NTRModern.ARM7.Scheduler.Cycles += 4;
                goto L_3800EB4;
            }
            NTRModern.ARM7.Scheduler.Cycles += 6;
            ctx.R6 = ctx.R6 - 252;
            // 252 to 255 give indices 0 to 3. 240 to 251 wrap to large unsigned values and are
            // ignored.
            lhs = ctx.R6;
            rhs = 3;
            res = lhs - rhs;
            ctx.Z = res == 0;
            ctx.C = lhs >= rhs;
            if (ctx.C && !ctx.Z)
            {
                NTRModern.ARM7.Scheduler.Cycles += 4;
                goto L_3800EB4;
            }
            NTRModern.ARM7.Scheduler.Cycles += 14;
            // This table holds unsigned bytes, not halfwords. The byte at 58723920 + index is
            // added to 58723922, so every target lies 0..255 bytes past that base.
            ctx.R0 = ctx.R6;
            ctx.R0 = ctx.R0 + 58723914;
            ctx.R0 = Memory.Read8(ctx.R0 + 6u);
            // Shifting left 16 and then right 16 leaves the byte unchanged, since it is below
            // 32768.
            ctx.R0 = ctx.R0 << 16;
            ctx.R0 = (uint)((int)ctx.R0 >> 16);
            target = 58723922 + ctx.R0;
            NTRModern.ARM7.Scheduler.Cycles += CPUTiming.JumpCycles(target, true);
            switch (target & 0xFFFFFFFE)
            {
                case 58723924u:
                    goto L_3800E54;
                case 58723958u:
                    goto L_3800E76;
                case 58724014u:
                    goto L_3800EAE;
                case 58724020u:
                    goto L_3800EB4;
                default:
                    throw Recomp.SwitchError("FUN_0380079C", 58723918, target);
            }
        L_3800E54: // 0x03800E54
            NTRModern.ARM7.Scheduler.Cycles += 12;
            // Return: at depth 0 nothing happens. Otherwise the depth is lowered, and the word in
            // the slot for the new depth is copied to +40. For example, going from depth 1 to 0
            // reads +44.
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 + 59;
            ctx.R0 = Memory.Read8(ctx.R0);
            ctx.Z = ctx.R0 == 0;
            if (ctx.Z)
            {
                NTRModern.ARM7.Scheduler.Cycles += 4;
                goto L_3800EB4;
            }
            NTRModern.ARM7.Scheduler.Cycles += 34;
            ctx.R0 = Loads.Word(ctx.R13 + 40);
            ctx.R0 = Memory.Read8(ctx.R0);
            ctx.R1 = ctx.R0 - 1;
            ctx.R0 = Loads.Word(ctx.R13 + 40);
            Memory.Write8(ctx.R0, (byte)ctx.R1);
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 + 59;
            ctx.R0 = Memory.Read8(ctx.R0);
            ctx.R0 = ctx.R0 << 2;
            ctx.R0 = ctx.R4 + ctx.R0;
            ctx.R0 = Loads.Word(ctx.R0 + 44);
            NTRModern.ARM7.Scheduler.Cycles += 4;
            goto L_3800AFC;
        L_3800E76: // 0x03800E76
            NTRModern.ARM7.Scheduler.Cycles += 12;
            // Loop end: R1 is the depth, and +55 + depth is the count of the innermost entry. That
            // is the same byte loop start wrote at +56 + (depth - 1).
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 + 59;
            ctx.R1 = Memory.Read8(ctx.R0);
            ctx.Z = ctx.R1 == 0;
            if (ctx.Z)
            {
                NTRModern.ARM7.Scheduler.Cycles += 4;
                goto L_3800EB4;
            }
            NTRModern.ARM7.Scheduler.Cycles += 12;
            ctx.R0 = ctx.R4 + ctx.R1;
            ctx.R0 = ctx.R0 + 55;
            ctx.R2 = Memory.Read8(ctx.R0);
            ctx.Z = ctx.R2 == 0;
            if (ctx.Z)
            {
                NTRModern.ARM7.Scheduler.Cycles += 4;
                goto L_3800E9A;
            }
            // A count of 0 repeats forever. A count of n runs the body n times in all. For
            // example, 2 jumps back once with 1 stored, then the next end reaches 0 and pops.
            NTRModern.ARM7.Scheduler.Cycles += 8;
            ctx.R0 = ctx.R2 - 1;
            ctx.R0 = ctx.R0 << 24;
            res = ctx.R0 >> 24;
            ctx.Z = res == 0;
            ctx.R2 = res;
            if (!ctx.Z)
            {
                NTRModern.ARM7.Scheduler.Cycles += 4;
                goto L_3800E9A;
            }
            // The last pass lowers the depth and carries on after the loop without writing the
            // count byte back.
            NTRModern.ARM7.Scheduler.Cycles += 12;
            ctx.R0 = Loads.Word(ctx.R13 + 40);
            ctx.R0 = Memory.Read8(ctx.R0);
            ctx.R1 = ctx.R0 - 1;
            NTRModern.ARM7.Scheduler.Cycles += 4;
            goto L_3800C34;
        L_3800E9A: // 0x03800E9A
            NTRModern.ARM7.Scheduler.Cycles += 24;
            // R0 = track + 40 + 4 times the depth is the slot saved by the matching loop start.
            // For example, depth 2 reads +48, written when the depth was 1. A count of 0 is
            // written back as 0 and stays 0.
            ctx.R0 = ctx.R4 + ctx.R1;
            ctx.R0 = ctx.R0 + 55;
            Memory.Write8(ctx.R0, (byte)ctx.R2);
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 + 59;
            ctx.R0 = Memory.Read8(ctx.R0);
            ctx.R0 = ctx.R0 << 2;
            ctx.R0 = ctx.R4 + ctx.R0;
            ctx.R0 = Loads.Word(ctx.R0 + 40);
            NTRModern.ARM7.Scheduler.Cycles += 4;
            goto L_3800AFC;
        L_3800EAE: // 0x03800EAE
            NTRModern.ARM7.Scheduler.Cycles += 6;
            // -1 goes to L_3800EC6, which sees a nonzero value and calls FUN_03800628 for this
            // index instead of marking it pending.
            ctx.R0 = 0;
            ctx.R0 = ~ctx.R0;
            NTRModern.ARM7.Scheduler.Cycles += 4;
            goto L_3800EC6;
        L_3800EB4: // 0x03800EB4
            NTRModern.ARM7.Scheduler.Cycles += 8;
            // Reading continues while the wait is 0 and hold bit 4 is clear. Nothing else limits
            // how many commands one call reads.
            ctx.R0 = Loads.Word(ctx.R4 + 32);
            ctx.Z = ctx.R0 == 0;
            if (!ctx.Z)
            {
                NTRModern.ARM7.Scheduler.Cycles += 4;
                goto L_3800EC4;
            }
            NTRModern.ARM7.Scheduler.Cycles += 10;
            ctx.R0 = Memory.Read8(ctx.R4);
            ctx.R0 = ctx.R0 << 27;
            res = ctx.R0 >> 31;
            ctx.Z = res == 0;
            ctx.R0 = res;
            if (!ctx.Z)
            {
                NTRModern.ARM7.Scheduler.Cycles += 4;
                goto L_3800EC4;
            }
            NTRModern.ARM7.Scheduler.Cycles += 2;
            NTRModern.ARM7.Scheduler.Cycles += 4;
            goto L_3800842;
        L_3800EC4: // 0x03800EC4
            NTRModern.ARM7.Scheduler.Cycles += 2;
            // Waiting and held tracks enter with 0, which L_3800EC6 turns into a pending mark.
            ctx.R0 = 0;
        L_3800EC6: // 0x03800EC6
            NTRModern.ARM7.Scheduler.Cycles += 4;
            lhs = ctx.R0;
            rhs = 0;
            res = lhs - rhs;
            ctx.N = (int)res < 0;
            ctx.Z = res == 0;
            ctx.C = lhs >= rhs;
            ctx.V = (int)((lhs ^ rhs) & (lhs ^ res)) < 0;
            if (ctx.Z)
            {
                NTRModern.ARM7.Scheduler.Cycles += 6;
                ctx.R0 = 1;
                // Once set, sp+36 stays 1 for the rest of the call.
                Memory.Write32(ctx.R13 + 36u, ctx.R0);
                NTRModern.ARM7.Scheduler.Cycles += 4;
                goto L_3800ED8;
            }
            NTRModern.ARM7.Scheduler.Cycles += 4;
        L_3800ED0: // 0x03800ED0
            NTRModern.ARM7.Scheduler.Cycles += 12;
            ctx.R0 = Loads.Word(ctx.R13 + 8);
            ctx.R1 = Loads.Word(ctx.R13 + 32);
            NTRModern.ARM7.Scheduler.Cycles += 4;
            ctx.R14 = 0x03800ED9;
            Recomp.PushActiveCall(58724056);
            // FUN_03800628 gets the context pointer and the index of the track that ended.
            Funcs.FUN_03800628(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding) if (Recomp.TryResumeAt(58724056)) goto L_3800ED8; else return;
        L_3800ED8: // 0x03800ED8
            NTRModern.ARM7.Scheduler.Cycles += 12;
            // The index compare is signed. After index 15 the value 16 gives N equal to V, and the
            // loop exits.
            ctx.R0 = Loads.Word(ctx.R13 + 32);
            ctx.R0 = ctx.R0 + 1;
            Memory.Write32(ctx.R13 + 32u, ctx.R0);
            lhs = ctx.R0;
            rhs = 16;
            res = lhs - rhs;
            ctx.N = (int)res < 0;
            ctx.Z = res == 0;
            ctx.C = lhs >= rhs;
            ctx.V = (int)((lhs ^ rhs) & (lhs ^ res)) < 0;
            if (ctx.N != ctx.V)
            {
                NTRModern.ARM7.Scheduler.Cycles += 2;
                NTRModern.ARM7.Scheduler.Cycles += 4;
                goto L_38007AC;
            }
            NTRModern.ARM7.Scheduler.Cycles += 4;
        L_3800EE4: // 0x03800EE4
            NTRModern.ARM7.Scheduler.Cycles += 8;
            ctx.R0 = Loads.Word(ctx.R13 + 36);
            lhs = ctx.R0;
            rhs = 0;
            res = lhs - rhs;
            ctx.Z = res == 0;
            ctx.C = lhs >= rhs;
            ctx.V = (int)((lhs ^ rhs) & (lhs ^ res)) < 0;
            if (ctx.Z)
            {
                NTRModern.ARM7.Scheduler.Cycles += 4;
                // The flag is inverted into R0: a flag of 0 returns 1 and a flag of 1 returns 0.
                res = 1;
                ctx.N = (int)res < 0;
                ctx.Z = res == 0;
                ctx.R0 = res;
                NTRModern.ARM7.Scheduler.Cycles += 4;
                goto L_3800EF0;
            }
            NTRModern.ARM7.Scheduler.Cycles += 4;
        L_3800EEE: // 0x03800EEE
            NTRModern.ARM7.Scheduler.Cycles += 2;
            res = 0;
            ctx.N = (int)res < 0;
            ctx.Z = res == 0;
            ctx.R0 = res;
        L_3800EF0: // 0x03800EF0
            NTRModern.ARM7.Scheduler.Cycles += 12;
            // Releasing the 104 bytes of locals leaves SP at the pushed R3 word, so the pops read
            // the same six words the prologue wrote.
            ctx.R13 = ctx.R13 + 104;
            sp = ctx.R13;
            ctx.R3 = Memory.Read32(sp);
            ctx.R4 = Memory.Read32(sp + 4u);
            ctx.R5 = Memory.Read32(sp + 8u);
            ctx.R6 = Memory.Read32(sp + 12u);
            ctx.R7 = Memory.Read32(sp + 16u);
            // Five words are popped with their sequential refund. The sixth is then read on its
            // own as the return target.
            NTRModern.ARM7.Scheduler.Cycles -= CPUTiming.SequentialSaving(sp, 5);
            ctx.R13 = sp + 20;
            sp = ctx.R13;
            // R3 is overwritten by the saved R14, so its restored value is lost and the branch
            // goes through R3.
            ctx.R3 = Memory.Read32(sp);
            ctx.R13 = sp + 4;
            target = ctx.R3;
            NTRModern.ARM7.Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
            // A target equal to the caller's return address is the normal exit. Bit 0 is ignored
            // in the compare.
            if ((target & 0xFFFFFFFE) == ret)
            {
                goto L_Exit;
            }
            // A target that names one of this function's labels continues inside the function
            // instead of returning.
            switch (target & 0xFFFFFFFE)
            {
                case 58722220u:
                    goto L_38007AC;
                case 58722238u:
                    goto L_38007BE;
                case 58722240u:
                    goto L_38007C0;
                case 58722244u:
                    goto L_38007C4;
                case 58722254u:
                    goto L_38007CE;
                case 58722274u:
                    goto L_38007E2;
                case 58722276u:
                    goto L_38007E4;
                case 58722296u:
                    goto L_38007F8;
                case 58722302u:
                    goto L_38007FE;
                case 58722318u:
                    goto L_380080E;
                case 58722370u:
                    goto L_3800842;
                case 58722404u:
                    goto L_3800864;
                case 58722422u:
                    goto L_3800876;
                case 58722440u:
                    goto L_3800888;
                case 58722448u:
                    goto L_3800890;
                case 58722464u:
                    goto L_38008A0;
                case 58722466u:
                    goto L_38008A2;
                case 58722490u:
                    goto L_38008BA;
                case 58722498u:
                    goto L_38008C2;
                case 58722504u:
                    goto L_38008C8;
                case 58722538u:
                    goto L_38008EA;
                case 58722570u:
                    goto L_380090A;
                case 58722572u:
                    goto L_380090C;
                case 58722594u:
                    goto L_3800922;
                case 58722598u:
                    goto L_3800926;
                case 58722604u:
                    goto L_380092C;
                case 58722608u:
                    goto L_3800930;
                case 58722648u:
                    goto L_3800958;
                case 58722656u:
                    goto L_3800960;
                case 58722660u:
                    goto L_3800964;
                case 58722702u:
                    goto L_380098E;
                case 58722708u:
                    goto L_3800994;
                case 58722720u:
                    goto L_38009A0;
                case 58722732u:
                    goto L_38009AC;
                case 58722744u:
                    goto L_38009B8;
                case 58722756u:
                    goto L_38009C4;
                case 58722786u:
                    goto L_38009E2;
                case 58722800u:
                    goto L_38009F0;
                case 58722804u:
                    goto L_38009F4;
                case 58722816u:
                    goto L_3800A00;
                case 58722830u:
                    goto L_3800A0E;
                case 58722836u:
                    goto L_3800A14;
                case 58722840u:
                    goto L_3800A18;
                case 58722860u:
                    goto L_3800A2C;
                case 58722862u:
                    goto L_3800A2E;
                case 58722882u:
                    goto L_3800A42;
                case 58722884u:
                    goto L_3800A44;
                case 58722890u:
                    goto L_3800A4A;
                case 58722892u:
                    goto L_3800A4C;
                case 58722900u:
                    goto L_3800A54;
                case 58722906u:
                    goto L_3800A5A;
                case 58722912u:
                    goto L_3800A60;
                case 58722914u:
                    goto L_3800A62;
                case 58722922u:
                    goto L_3800A6A;
                case 58722924u:
                    goto L_3800A6C;
                case 58722946u:
                    goto L_3800A82;
                case 58722948u:
                    goto L_3800A84;
                case 58722952u:
                    goto L_3800A88;
                case 58722962u:
                    goto L_3800A92;
                case 58722974u:
                    goto L_3800A9E;
                case 58722976u:
                    goto L_3800AA0;
                case 58723052u:
                    goto L_3800AEC;
                case 58723064u:
                    goto L_3800AF8;
                case 58723068u:
                    goto L_3800AFC;
                case 58723072u:
                    goto L_3800B00;
                case 58723114u:
                    goto L_3800B2A;
                case 58723122u:
                    goto L_3800B32;
                case 58723124u:
                    goto L_3800B34;
                case 58723148u:
                    goto L_3800B4C;
                case 58723150u:
                    goto L_3800B4E;
                case 58723210u:
                    goto L_3800B8A;
                case 58723218u:
                    goto L_3800B92;
                case 58723226u:
                    goto L_3800B9A;
                case 58723236u:
                    goto L_3800BA4;
                case 58723244u:
                    goto L_3800BAC;
                case 58723252u:
                    goto L_3800BB4;
                case 58723268u:
                    goto L_3800BC4;
                case 58723276u:
                    goto L_3800BCC;
                case 58723284u:
                    goto L_3800BD4;
                case 58723292u:
                    goto L_3800BDC;
                case 58723300u:
                    goto L_3800BE4;
                case 58723308u:
                    goto L_3800BEC;
                case 58723316u:
                    goto L_3800BF4;
                case 58723324u:
                    goto L_3800BFC;
                case 58723332u:
                    goto L_3800C04;
                case 58723340u:
                    goto L_3800C0C;
                case 58723380u:
                    goto L_3800C34;
                case 58723386u:
                    goto L_3800C3A;
                case 58723424u:
                    goto L_3800C60;
                case 58723438u:
                    goto L_3800C6E;
                case 58723456u:
                    goto L_3800C80;
                case 58723472u:
                    goto L_3800C90;
                case 58723480u:
                    goto L_3800C98;
                case 58723488u:
                    goto L_3800CA0;
                case 58723498u:
                    goto L_3800CAA;
                case 58723516u:
                    goto L_3800CBC;
                case 58723524u:
                    goto L_3800CC4;
                case 58723526u:
                    goto L_3800CC6;
                case 58723556u:
                    goto L_3800CE4;
                case 58723558u:
                    goto L_3800CE6;
                case 58723564u:
                    goto L_3800CEC;
                case 58723568u:
                    goto L_3800CF0;
                case 58723572u:
                    goto L_3800CF4;
                case 58723588u:
                    goto L_3800D04;
                case 58723590u:
                    goto L_3800D06;
                case 58723668u:
                    goto L_3800D54;
                case 58723672u:
                    goto L_3800D58;
                case 58723678u:
                    goto L_3800D5E;
                case 58723682u:
                    goto L_3800D62;
                case 58723690u:
                    goto L_3800D6A;
                case 58723698u:
                    goto L_3800D72;
                case 58723702u:
                    goto L_3800D76;
                case 58723706u:
                    goto L_3800D7A;
                case 58723708u:
                    goto L_3800D7C;
                case 58723720u:
                    goto L_3800D88;
                case 58723732u:
                    goto L_3800D94;
                case 58723742u:
                    goto L_3800D9E;
                case 58723756u:
                    goto L_3800DAC;
                case 58723772u:
                    goto L_3800DBC;
                case 58723774u:
                    goto L_3800DBE;
                case 58723786u:
                    goto L_3800DCA;
                case 58723790u:
                    goto L_3800DCE;
                case 58723800u:
                    goto L_3800DD8;
                case 58723806u:
                    goto L_3800DDE;
                case 58723818u:
                    goto L_3800DEA;
                case 58723824u:
                    goto L_3800DF0;
                case 58723836u:
                    goto L_3800DFC;
                case 58723842u:
                    goto L_3800E02;
                case 58723854u:
                    goto L_3800E0E;
                case 58723860u:
                    goto L_3800E14;
                case 58723872u:
                    goto L_3800E20;
                case 58723878u:
                    goto L_3800E26;
                case 58723890u:
                    goto L_3800E32;
                case 58723896u:
                    goto L_3800E38;
                case 58723924u:
                    goto L_3800E54;
                case 58723958u:
                    goto L_3800E76;
                case 58723994u:
                    goto L_3800E9A;
                case 58724014u:
                    goto L_3800EAE;
                case 58724020u:
                    goto L_3800EB4;
                case 58724036u:
                    goto L_3800EC4;
                case 58724038u:
                    goto L_3800EC6;
                case 58724048u:
                    goto L_3800ED0;
                case 58724056u:
                    goto L_3800ED8;
                case 58724068u:
                    goto L_3800EE4;
                case 58724078u:
                    goto L_3800EEE;
                case 58724080u:
                    goto L_3800EF0;
                default:
                    // A target inside this function's span that is not a label is an error.
                    // Anything outside, including the entry address itself, where the subtraction
                    // wraps, is run through IndirectJump and then TailJump.
                    if ((target & 0xFFFFFFFE) - 58722206u < 1886) throw Recomp.JumpError("FUN_0380079C", 58724086, target);
                    // R14 is captured before IndirectJump and passed to TailJump together with the
                    // caller's return address.
                    uint returnAddress = ctx.R14;
                    Recomp.IndirectJump(ctx, target);
                    Recomp.TailJump(ctx, returnAddress, ret);
                    // After the break, control reaches L_Exit, which sets the Thumb bit from this
                    // target.
                    break;
            }
        // CPSR bit 5 is the ARM Thumb state bit. It is set from bit 0 of the return address.
        L_Exit:
            ctx.WriteCPSR(ctx.CPSR & ~(1u << 5) | (((target & 1) != 0) ? 1u : 0u) << 5, 255);
        }
    }
}
