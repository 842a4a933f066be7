/*
 * Advances a per-object state machine by one tick. The object pointer arrives in R0 and is kept in
 * R4, and FUN_020D7C64 is called once before anything else. Unless that call returns 3, the state
 * word at +4 picks a target through a table of signed halfword offsets. The handler there may call
 * helpers, rewrite fields of the object, and store a new state and a result. Three shared exits
 * finish the tick: L106 writes R0 as the new state, L107 copies the result at sp+8 to +1580, and
 * L108 pops the saved registers and leaves. Each direct call records its call-site address, so a
 * suspended run can re-enter at the label after that call through the resume table.
 */
using LibRecomp;
using LibRecomp.ARM9;
using Memory = NTRModern.ARM9.Memory;

namespace RecompiledFuncs.ARM9;

partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Runs one tick of the session object passed in R0, which stays in R4 throughout. The word
        /// at +4 is the state. It picks a handler through a jump table, and most handlers write the
        /// next state back there at L106. A result word kept at sp+8 starts at 1 and is copied to
        /// +1580 at L107. The halfword at +172 holds flags: bit 1 is tested, bits 3, 6 and 7 are
        /// set or cleared, and bits 10 to 13 form a 4-bit field. The halfword at +174 is a tick
        /// counter that several states count up and reset.
        /// </summary>
        public static void FUN_020D6830(LibRecomp.RecompContext ctx)
        {
            // NoteEntry gets this function's entry address. It runs before the resume table, so
            // both fresh and resumed runs reach it.
            Recomp.NoteEntry(0x020D6830);
            // Bit 0 only marks Thumb state, so it is cleared to compare addresses with the popped
            // target at L108.
            uint returnAddress = ctx.R14 & 0xFFFFFFFEu;
            // r0, r1 and r2 are scratch values for ALU results and flag computation. Each block
            // assigns them before reading them, so a resumed jump into the middle of the function
            // does not depend on their earlier contents.
            uint r0;
            uint r1;
            uint r2;
            // Holds a computed branch target: the dispatch destination at L2, and the function
            // addresses loaded for the indirect calls at L98 and L104.
            uint target;
            // These two are set only in the epilogue at L108. popBase is sp after the locals are
            // dropped, and popTarget is the saved R14 slot. popTarget decides whether the function
            // returns normally, continues at one of its own labels, or jumps elsewhere.
            uint popBase;
            uint popTarget;
            // Every address here is the return point of one call below, and the matching label
            // follows that call. A resumed run jumps straight to the label, skipping the prologue
            // and the work before it. A new call site needs an entry here, a label after it and a
            // TryResumeAt with the same address. Without all three, a resume at that call would be
            // lost.
            if (Recomp.HasPendingResume)
            {
                // The first address for which TakePendingResume returns true picks the label. If
                // none of them does, execution falls through to the normal prologue below, as on a
                // fresh call.
                if (Recomp.TakePendingResume(0x020D6844)) goto L0;
                if (Recomp.TakePendingResume(0x020D684E)) goto L1;
                if (Recomp.TakePendingResume(0x020D6856)) goto L2;
                if (Recomp.TakePendingResume(0x020D6888)) goto L3;
                if (Recomp.TakePendingResume(0x020D688E)) goto L4;
                if (Recomp.TakePendingResume(0x020D6892)) goto L5;
                if (Recomp.TakePendingResume(0x020D68A8)) goto L6;
                if (Recomp.TakePendingResume(0x020D68C6)) goto L7;
                if (Recomp.TakePendingResume(0x020D68D0)) goto L8;
                if (Recomp.TakePendingResume(0x020D68E0)) goto L9;
                if (Recomp.TakePendingResume(0x020D6904)) goto L10;
                if (Recomp.TakePendingResume(0x020D6920)) goto L11;
                if (Recomp.TakePendingResume(0x020D692A)) goto L12;
                if (Recomp.TakePendingResume(0x020D6948)) goto L13;
                if (Recomp.TakePendingResume(0x020D694A)) goto L14;
                if (Recomp.TakePendingResume(0x020D694E)) goto L15;
                if (Recomp.TakePendingResume(0x020D6952)) goto L16;
                if (Recomp.TakePendingResume(0x020D6956)) goto L17;
                if (Recomp.TakePendingResume(0x020D6958)) goto L18;
                if (Recomp.TakePendingResume(0x020D696A)) goto L19;
                if (Recomp.TakePendingResume(0x020D6974)) goto L20;
                if (Recomp.TakePendingResume(0x020D697E)) goto L21;
                if (Recomp.TakePendingResume(0x020D6980)) goto L22;
                if (Recomp.TakePendingResume(0x020D6982)) goto L23;
                if (Recomp.TakePendingResume(0x020D698C)) goto L24;
                if (Recomp.TakePendingResume(0x020D69A2)) goto L25;
                if (Recomp.TakePendingResume(0x020D69A6)) goto L26;
                if (Recomp.TakePendingResume(0x020D69B2)) goto L27;
                if (Recomp.TakePendingResume(0x020D69C0)) goto L28;
                if (Recomp.TakePendingResume(0x020D69FA)) goto L29;
                if (Recomp.TakePendingResume(0x020D6A14)) goto L30;
                if (Recomp.TakePendingResume(0x020D6A1E)) goto L31;
                if (Recomp.TakePendingResume(0x020D6A20)) goto L32;
                if (Recomp.TakePendingResume(0x020D6A24)) goto L33;
                if (Recomp.TakePendingResume(0x020D6A28)) goto L34;
                if (Recomp.TakePendingResume(0x020D6A2A)) goto L35;
                if (Recomp.TakePendingResume(0x020D6A52)) goto L36;
                if (Recomp.TakePendingResume(0x020D6A5C)) goto L37;
                if (Recomp.TakePendingResume(0x020D6A62)) goto L38;
                if (Recomp.TakePendingResume(0x020D6A7C)) goto L39;
                if (Recomp.TakePendingResume(0x020D6A82)) goto L40;
                if (Recomp.TakePendingResume(0x020D6A8C)) goto L41;
                if (Recomp.TakePendingResume(0x020D6A9C)) goto L42;
                if (Recomp.TakePendingResume(0x020D6AB0)) goto L43;
                if (Recomp.TakePendingResume(0x020D6ABC)) goto L44;
                if (Recomp.TakePendingResume(0x020D6AC0)) goto L45;
                if (Recomp.TakePendingResume(0x020D6AE2)) goto L46;
                if (Recomp.TakePendingResume(0x020D6AEC)) goto L47;
                if (Recomp.TakePendingResume(0x020D6B08)) goto L48;
                if (Recomp.TakePendingResume(0x020D6B1A)) goto L49;
                if (Recomp.TakePendingResume(0x020D6B2A)) goto L50;
                if (Recomp.TakePendingResume(0x020D6B34)) goto L51;
                if (Recomp.TakePendingResume(0x020D6B64)) goto L52;
                if (Recomp.TakePendingResume(0x020D6B6E)) goto L53;
                if (Recomp.TakePendingResume(0x020D6B74)) goto L54;
                if (Recomp.TakePendingResume(0x020D6B78)) goto L55;
                if (Recomp.TakePendingResume(0x020D6B86)) goto L56;
                if (Recomp.TakePendingResume(0x020D6B92)) goto L57;
                if (Recomp.TakePendingResume(0x020D6BA2)) goto L58;
                if (Recomp.TakePendingResume(0x020D6BA4)) goto L59;
                if (Recomp.TakePendingResume(0x020D6BA6)) goto L60;
                if (Recomp.TakePendingResume(0x020D6BAE)) goto L61;
                if (Recomp.TakePendingResume(0x020D6BC0)) goto L62;
                if (Recomp.TakePendingResume(0x020D6BD0)) goto L63;
                if (Recomp.TakePendingResume(0x020D6BE0)) goto L64;
                if (Recomp.TakePendingResume(0x020D6C16)) goto L65;
                if (Recomp.TakePendingResume(0x020D6C22)) goto L66;
                if (Recomp.TakePendingResume(0x020D6C28)) goto L67;
                if (Recomp.TakePendingResume(0x020D6C44)) goto L68;
                if (Recomp.TakePendingResume(0x020D6C4E)) goto L69;
                if (Recomp.TakePendingResume(0x020D6C50)) goto L70;
                if (Recomp.TakePendingResume(0x020D6C56)) goto L71;
                if (Recomp.TakePendingResume(0x020D6C64)) goto L72;
                if (Recomp.TakePendingResume(0x020D6C70)) goto L73;
                if (Recomp.TakePendingResume(0x020D6C76)) goto L74;
                if (Recomp.TakePendingResume(0x020D6C94)) goto L75;
                if (Recomp.TakePendingResume(0x020D6C96)) goto L76;
                if (Recomp.TakePendingResume(0x020D6CBA)) goto L77;
                if (Recomp.TakePendingResume(0x020D6CD0)) goto L78;
                if (Recomp.TakePendingResume(0x020D6CDC)) goto L79;
                if (Recomp.TakePendingResume(0x020D6CEC)) goto L80;
                if (Recomp.TakePendingResume(0x020D6D04)) goto L81;
                if (Recomp.TakePendingResume(0x020D6D06)) goto L82;
                if (Recomp.TakePendingResume(0x020D6D22)) goto L83;
                if (Recomp.TakePendingResume(0x020D6D24)) goto L84;
                if (Recomp.TakePendingResume(0x020D6D2C)) goto L85;
                if (Recomp.TakePendingResume(0x020D6D30)) goto L86;
                if (Recomp.TakePendingResume(0x020D6D3A)) goto L87;
                if (Recomp.TakePendingResume(0x020D6D40)) goto L88;
                if (Recomp.TakePendingResume(0x020D6D4A)) goto L89;
                if (Recomp.TakePendingResume(0x020D6D52)) goto L90;
                if (Recomp.TakePendingResume(0x020D6D88)) goto L91;
                if (Recomp.TakePendingResume(0x020D6D98)) goto L92;
                if (Recomp.TakePendingResume(0x020D6DA4)) goto L93;
                if (Recomp.TakePendingResume(0x020D6DB2)) goto L94;
                if (Recomp.TakePendingResume(0x020D6DB8)) goto L95;
                if (Recomp.TakePendingResume(0x020D6DBC)) goto L96;
                if (Recomp.TakePendingResume(0x020D6DD8)) goto L97;
                if (Recomp.TakePendingResume(0x020D6DDE)) goto L98;
                if (Recomp.TakePendingResume(0x020D6DF0)) goto L99;
                if (Recomp.TakePendingResume(0x020D6DF8)) goto L100;
                if (Recomp.TakePendingResume(0x020D6E06)) goto L101;
                if (Recomp.TakePendingResume(0x020D6E0E)) goto L102;
                if (Recomp.TakePendingResume(0x020D6E1C)) goto L103;
                if (Recomp.TakePendingResume(0x020D6E24)) goto L104;
                if (Recomp.TakePendingResume(0x020D6E3A)) goto L105;
                if (Recomp.TakePendingResume(0x020D6E52)) goto L106;
                if (Recomp.TakePendingResume(0x020D6E54)) goto L107;
                if (Recomp.TakePendingResume(0x020D6E5A)) goto L108;
            }
            // Fetch costs are charged per block before the block's effects. When a run of
            // instructions crosses a 0x20-aligned address, the charge is split into one
            // FetchCycles call per aligned block.
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020D6820, 8, true) + CPUTiming.FetchCycles(0x020D6840, 2, true);
            // NoteBlock and the event check come as a pair. The same pair appears at the head of
            // each loop and at several join points below (L14, L30, L33), each with its own block
            // address.
            Recomp.NoteBlock(ctx, 0x020D6830);
            // Pending scheduler events may run here, at the entry and at each loop head below.
            // Long loops therefore cannot hold events back.
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020D6830);
            // Pushes R3 to R7 and R14 in ascending order, 24 bytes, below the caller's sp. L108
            // pops them at the same offsets, so the order must match.
            r0 = ctx.R13;
            r1 = r0 - 24;
            Memory.Write32(r1, ctx.R3);
            Memory.Write32(r1 + 4, ctx.R4);
            Memory.Write32(r1 + 8, ctx.R5);
            Memory.Write32(r1 + 12, ctx.R6);
            Memory.Write32(r1 + 16, ctx.R7);
            Memory.Write32(r1 + 20, ctx.R14);
            // Consecutive word stores cost less than separate ones, and SequentialSaving gives
            // back the difference.
            NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(r1, 6, true);
            // sp moves down only after all six stores, which address the slots just below the old
            // stack top. L108 undoes this by reading the same six slots and then adding 24.
            ctx.R13 = r0 - 24;
            // Locals used: sp+0 holds the entry pointer for the scan, and sp+4 the bit mask it
            // scans. sp+8 is the result and sp+12 a saved return value. sp+16 and sp+20 hold
            // pointer arguments, and sp+24 the output word filled by FUN_020D67AC. sp+28 is a
            // 6-byte copy, and sp+34 a 12-byte buffer.
            ctx.R13 = ctx.R13 - 48;
            // An add of 0 moves R0 into R4 and sets C and V the way the original instruction did.
            // The same pattern appears wherever a register is copied with flags.
            r1 = ctx.R0;
            r2 = 0;
            r0 = r1 + r2;
            ctx.C = r0 < r1;
            ctx.V = (int)((r1 ^ r0) & (r2 ^ r0)) < 0;
            ctx.R4 = r0;
            // R5 = 0 and R6 = 1 serve as constants in most handlers: R5 is the zero written to
            // fields, and R6 is the first loop index. The handlers below rely on these values
            // until they overwrite them.
            ctx.R0 = 1;
            ctx.R5 = 0;
            r0 = 1;
            ctx.N = (int)r0 < 0;
            ctx.Z = r0 == 0;
            ctx.R6 = r0;
            // The default result is 1. Handlers overwrite it at sp+8 only when they report
            // something else.
            Memory.Write32(ctx.R13 + 8, ctx.R0);
            // The halfword at +26 is cleared on every tick before the first call.
            Memory.Write16(ctx.R4 + 26, (ushort)ctx.R5);
            // The branch into the callee is charged before the call runs. Calls to FUN_01FF98E8,
            // FUN_01FF9A60 and FUN_01FF97B4 are the only direct calls charged a flat amount
            // instead.
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020D7C64, true);
            // The return address carries bit 0 set so the callee comes back in Thumb state.
            ctx.R14 = 0x020D6845;
            // PushActiveCall and PopActiveCall bracket the callee with this call site's address.
            // TryResumeAt and the resume table at the top use the same address, so all of them
            // must agree.
            Recomp.PushActiveCall(0x020D6844);
            // On this first call R0 still holds the 1 set in the prologue. Only the value that
            // comes back in R0 is used, to decide at L0 whether the tick ends early.
            Funcs.FUN_020D7C64(ctx);
            Recomp.PopActiveCall();
            // While a callee is unwinding, this returns unless the unwinder picks this call site
            // to resume at. In that case execution carries on at L0 as if the call had returned.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D6844)) return;
        L0:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020D6840, 2, true);
            // The compare with 3 computes all four flags, but only Z chooses the branch below. Any
            // return value other than 3 goes on to read the state word.
            r1 = ctx.R0;
            r2 = 3;
            r0 = r1 - r2;
            ctx.N = (int)r0 < 0;
            ctx.Z = r0 == 0;
            ctx.C = r1 >= r2;
            ctx.V = (int)((r1 ^ r2) & (r1 ^ r0)) < 0;
            // When FUN_020D7C64 returns 3, 1 (from R6) goes straight to +1580. The jump to L108
            // skips both the state dispatch and the result store at L107.
            if (!ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020D684E, true);
            }
            else
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020D6840, 3, true);
                // The value 1580 appears here as a constant, but the original read it from a
                // literal word. Its read cost is still charged, and the same holds for every
                // ReadWordCycles call.
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020D6B4C);
                ctx.R0 = 1580;
                // R6 is still 1 from the prologue, so +1580 receives 1. The state word at +4 is
                // not written on this path, and the same state is dispatched on the next tick
                // unless something else changes it.
                Memory.Write32(ctx.R4 + ctx.R0, ctx.R6);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020D6E5A, true);
                goto L108;
            }
        L1:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020D6840, 3, true);
            // The state word is read from +4. Because the compare below is unsigned, a value such
            // as 0xFFFFFFFF counts as above 18 and takes the exit, just like 19.
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 4);
            r1 = ctx.R0;
            r2 = 18;
            r0 = r1 - r2;
            ctx.N = (int)r0 < 0;
            ctx.Z = r0 == 0;
            ctx.C = r1 >= r2;
            ctx.V = (int)((r1 ^ r2) & (r1 ^ r0)) < 0;
            // Unsigned compare: states 0 to 18 go to the table. Anything larger goes to L107 with
            // the result still 1, and the state is left unchanged.
            if (!ctx.C || ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020D6856, true);
            }
            else
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020D6840, 1, true);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020D6E54, true);
                goto L107;
            }
        L2:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020D6840, 5, true) + CPUTiming.FetchCycles(0x020D6860, 1, true);
            // Doubling the state gives a byte offset into a table of halfwords, and the load then
            // adds 6 more. For example, state 3 gives offset 6, so the halfword is read at the
            // fixed base + 6 + 6.
            r1 = ctx.R0;
            r2 = ctx.R0;
            r0 = r1 + r2;
            ctx.V = (int)((r1 ^ r0) & (r2 ^ r0)) < 0;
            ctx.R0 = r0;
            // The constant is added as a fixed base. The halfword read from base + 2 × state + 6
            // is a signed offset from the address used at the dispatch below.
            ctx.R0 = ctx.R0 + 34433116;
            ctx.R0 = LibRecomp.ARM9.Loads.Halfword(ctx.R0 + 6);
            // Shifting left then arithmetic right by 16 sign-extends the halfword. The offset can
            // be negative and is added to 0x020D6864.
            ctx.R0 = ctx.R0 << 16;
            r1 = (uint)((int)ctx.R0 >> 16);
            ctx.N = (int)r1 < 0;
            ctx.Z = r1 == 0;
            ctx.C = (ctx.R0 & 0x00008000) != 0;
            ctx.R0 = r1;
            // States 0 to 18 map onto eleven targets, so several states share a handler. One of
            // those targets is L107 itself. Which state reaches which label depends on the
            // halfwords read from memory.
            target = 0x020D6864 + ctx.R0;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(target, true);
            // Bit 0 of the computed target is ignored. Only these eleven targets are valid states.
            // Any other value throws SwitchError naming this function and the dispatch address.
            switch (target & 0xFFFFFFFEu)
            {
            case 0x020D6888u:
                goto L3;
            case 0x020D688Eu:
                goto L4;
            case 0x020D68E0u:
                goto L9;
            case 0x020D694Eu:
                goto L15;
            case 0x020D69A2u:
                goto L25;
            case 0x020D6A62u:
                goto L38;
            case 0x020D6C50u:
                goto L70;
            case 0x020D6D24u:
                goto L84;
            case 0x020D6DB2u:
                goto L94;
            case 0x020D6DBCu:
                goto L96;
            case 0x020D6E54u:
                goto L107;
            }
            // The throw leaves the tick before +1580 or the state word is written. By this point
            // FUN_020D7C64 has already run, and the halfword at +26 has already been cleared.
            throw Recomp.SwitchError("FUN_020D6830", 0x020D6860, target);
        // This state writes 0 (from R5) to +1580 and exits without changing the state or storing
        // the result.
        L3:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020D6880, 3, true);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020D6B4C);
            ctx.R0 = 1580;
            // This stores 0, while the early exit at L0 stores 1. Both jump past L107, so the
            // result at sp+8 is never copied on either path.
            Memory.Write32(ctx.R4 + ctx.R0, ctx.R5);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020D6E5A, true);
            goto L108;
        L4:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020D6880, 2, true);
            // In the L4 handler, R0 going into FUN_020D7C64 is whatever the dispatch left: the
            // sign-extended table offset. The same holds at L15 and L25. Only the returned value
            // is tested afterwards.
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020D7C64, true);
            ctx.R14 = 0x020D6893;
            Recomp.PushActiveCall(0x020D6892);
            Funcs.FUN_020D7C64(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D6892)) return;
        L5:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020D6880, 2, true);
            r1 = ctx.R0;
            r2 = 1;
            r0 = r1 - r2;
            ctx.N = (int)r0 < 0;
            ctx.Z = r0 == 0;
            ctx.C = r1 >= r2;
            ctx.V = (int)((r1 ^ r2) & (r1 ^ r0)) < 0;
            // Only a return value of 1 does the work below, and only when bit 1 of +172 is also
            // set. Otherwise the state stays the same and the result stays 1.
            if (!ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020D6956, true);
                goto L17;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020D6880, 5, true) + CPUTiming.FetchCycles(0x020D68A0, 1, true);
            ctx.R0 = ctx.R4;
            r1 = ctx.R0;
            r2 = 0x000000AC;
            r0 = r1 + r2;
            ctx.V = (int)((r1 ^ r0) & (r2 ^ r0)) < 0;
            ctx.R0 = r0;
            ctx.R0 = LibRecomp.ARM9.Loads.Halfword(ctx.R0);
            // Shifting left by 30 and then right by 31 isolates bit 1 of the flags halfword. The
            // same two shifts test that bit throughout.
            ctx.R0 = ctx.R0 << 30;
            r1 = ctx.R0 >> 31;
            ctx.N = (int)r1 < 0;
            ctx.Z = r1 == 0;
            ctx.C = (ctx.R0 & 0x40000000) != 0;
            ctx.R0 = r1;
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020D6956, true);
                goto L17;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020D68A0, 3, true);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020D6B50);
            // Copies 6 bytes from a fixed source into the local buffer at sp+28. R1 counts down
            // and the loop ends when it reaches 0, so a count of 0 would wrap and run far longer.
            ctx.R3 = 34577628;
            // R3 is the source pointer and R2 the destination at sp+28. Both advance by one byte
            // per pass, and R1 = 6 counts the passes.
            ctx.R2 = ctx.R13 + 28;
            ctx.R1 = 6;
        L6:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020D68A0, 6, true);
            Recomp.NoteBlock(ctx, 0x020D68A8);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020D68A8);
            ctx.R0 = Memory.Read8(ctx.R3);
            ctx.R3 = ctx.R3 + 1;
            Memory.Write8(ctx.R2, (byte)ctx.R0);
            ctx.R2 = ctx.R2 + 1;
            r0 = ctx.R1 - 1;
            ctx.Z = r0 == 0;
            ctx.R1 = r0;
            if (!ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020D68A8, true);
                goto L6;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020D68A0, 6, true) + CPUTiming.FetchCycles(0x020D68C0, 3, true);
            // Clears 3844 bytes from entry 1 of the table whose pointer is at +200. Since 3844 =
            // 31 × 124, this is exactly entries 1 to 31, the same span the L10 sweep walks. Entry
            // 0 is not touched.
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 + 200;
            // The table pointer is read from +200 on each use. If that word were 0, R0 would
            // become 124, and FUN_01FF98E8 would receive that low address instead of a table
            // entry.
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020D6B54);
            ctx.R2 = 3844;
            r1 = ctx.R0;
            r2 = 0x0000007C;
            r0 = r1 + r2;
            ctx.C = r0 < r1;
            ctx.V = (int)((r1 ^ r0) & (r2 ^ r0)) < 0;
            ctx.R0 = r0;
            ctx.R1 = 0;
            r0 = 0;
            ctx.N = (int)r0 < 0;
            ctx.Z = r0 == 0;
            // R5 is set to 0 here with flags. It must still be 0 after the two calls below,
            // because L8 uses it as the zero for +185 and +174.
            ctx.R5 = r0;
            // Calls to FUN_01FF98E8, FUN_01FF9A60 and FUN_01FF97B4 are charged a flat 2 cycles
            // rather than through JumpCycles.
            NTRModern.ARM9.Scheduler.Cycles += 2;
            ctx.R14 = 0x020D68C7;
            Recomp.PushActiveCall(0x020D68C6);
            Funcs.FUN_01FF98E8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D68C6)) return;
        L7:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020D68C0, 5, true);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020D6B58);
            // FUN_020D7660 receives the 6 bytes just copied to sp+28 in R1, with R2 = 0.
            ctx.R0 = 34429685;
            ctx.R1 = ctx.R13 + 28;
            r0 = 0;
            ctx.N = (int)r0 < 0;
            ctx.Z = r0 == 0;
            ctx.R2 = r0;
            // FUN_020D7660 gets the constant in R0, the copied bytes at sp+28 in R1, and 0 in R2.
            // After it returns, execution goes straight to the field resets at L8.
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020D7660, true);
            ctx.R14 = 0x020D68D1;
            Recomp.PushActiveCall(0x020D68D0);
            Funcs.FUN_020D7660(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D68D0)) return;
        L8:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020D68C0, 8, true);
            // Clearing the count byte at +185 and the counter at +174 before moving to state 12
            // means that state begins with both at 0.
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 + 185;
            Memory.Write8(ctx.R0, (byte)ctx.R5);
            ctx.R0 = ctx.R4;
            r1 = ctx.R0;
            r2 = 0x000000AE;
            r0 = r1 + r2;
            ctx.C = r0 < r1;
            ctx.V = (int)((r1 ^ r0) & (r2 ^ r0)) < 0;
            ctx.R0 = r0;
            Memory.Write16(ctx.R0, (ushort)ctx.R5);
            r0 = 12;
            ctx.N = (int)r0 < 0;
            ctx.Z = r0 == 0;
            ctx.R0 = r0;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020D6E52, true);
            goto L106;
        L9:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020D68E0, 12, true);
            // The counter is read twice. R1 feeds the increment that is written back, and R0 keeps
            // the value from before the increment, so the compare below tests the counter before
            // this tick's increment.
            ctx.R1 = ctx.R4;
            ctx.R1 = ctx.R1 + 174;
            ctx.R0 = ctx.R4;
            ctx.R1 = LibRecomp.ARM9.Loads.Halfword(ctx.R1);
            ctx.R0 = ctx.R0 + 174;
            ctx.R0 = LibRecomp.ARM9.Loads.Halfword(ctx.R0);
            ctx.R2 = ctx.R1 + 1;
            ctx.R1 = ctx.R4;
            ctx.R1 = ctx.R1 + 174;
            Memory.Write16(ctx.R1, (ushort)ctx.R2);
            r1 = ctx.R0;
            r2 = 0x000000F0;
            // This is an unsigned compare with 240. While the old counter is 240 or less, the tick
            // only reports 2. For example, an old value of 241 writes back 242 and then runs the
            // sweep, which resets the counter to 0.
            r0 = r1 - r2;
            ctx.Z = r0 == 0;
            ctx.C = r1 >= r2;
            ctx.V = (int)((r1 ^ r2) & (r1 ^ r0)) < 0;
            if (!ctx.C || ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020D6948, true);
                goto L13;
            }
            // The count byte at +185 restarts at 0. From here R5 points at that byte, and R7 = 0
            // is the word written into emptied entries.
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020D68E0, 4, true) + CPUTiming.FetchCycles(0x020D6900, 2, true);
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 + 185;
            Memory.Write8(ctx.R0, (byte)ctx.R5);
            ctx.R5 = ctx.R4;
            ctx.R5 = ctx.R5 + 185;
            ctx.R7 = 0;
        L10:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020D6900, 9, true);
            Recomp.NoteBlock(ctx, 0x020D6904);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020D6904);
            // Entry i is at table + 124 × i. The sweep starts from entry 1 because R6 is still 1
            // from the prologue. For example, i = 3 gives byte offset 372.
            ctx.R0 = 124;
            ctx.R1 = ctx.R6;
            r0 = ctx.R0 * ctx.R1;
            ctx.R1 = r0;
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 + 200;
            // The table pointer is reloaded from +200 on every pass rather than kept in a register
            // across the FUN_01FF98E8 calls.
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0);
            ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R0 + ctx.R1);
            r0 = ctx.R2;
            ctx.Z = r0 == 0;
            // An entry whose first word is nonzero is counted in +185 and only that word is
            // zeroed. An entry whose first word is zero has all 124 bytes cleared.
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020D6920, true);
            }
            else
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020D6900, 5, true);
                // The count is read, incremented and written back as a byte. At most 31 entries
                // are visited, so the count stays below 256 and cannot wrap.
                ctx.R2 = Memory.Read8(ctx.R5);
                ctx.R2 = ctx.R2 + 1;
                Memory.Write8(ctx.R5, (byte)ctx.R2);
                // Writing R7's 0 clears only the entry's first word. On the next sweep this
                // entry's first word reads 0, so all 124 bytes of it are cleared then.
                Memory.Write32(ctx.R0 + ctx.R1, ctx.R7);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020D692A, true);
                goto L12;
            }
        L11:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020D6920, 5, true);
            // R0 becomes the entry address, table + 124 × i. FUN_01FF98E8 gets that address, 0 and
            // 124, which is exactly one entry.
            r1 = ctx.R0;
            r2 = ctx.R1;
            r0 = r1 + r2;
            ctx.C = r0 < r1;
            ctx.V = (int)((r1 ^ r0) & (r2 ^ r0)) < 0;
            ctx.R0 = r0;
            ctx.R1 = 0;
            r0 = 124;
            ctx.N = (int)r0 < 0;
            ctx.Z = r0 == 0;
            ctx.R2 = r0;
            NTRModern.ARM9.Scheduler.Cycles += 2;
            ctx.R14 = 0x020D692B;
            Recomp.PushActiveCall(0x020D692A);
            Funcs.FUN_01FF98E8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D692A)) return;
        L12:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020D6920, 3, true);
            // R6 counts 1 to 31. After the pass with 31 it becomes 32, which fails the signed
            // compare and ends the sweep.
            ctx.R6 = ctx.R6 + 1;
            r1 = ctx.R6;
            r2 = 32;
            r0 = r1 - r2;
            ctx.N = (int)r0 < 0;
            ctx.V = (int)((r1 ^ r2) & (r1 ^ r0)) < 0;
            // This is a signed compare: the loop continues while the index is below 32.
            if (ctx.N != ctx.V)
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020D6904, true);
                goto L10;
            }
            // After the sweep, bit 6 of +172 is set and the counter is reset to 0. The result
            // becomes 2 at L13.
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020D6920, 8, true) + CPUTiming.FetchCycles(0x020D6940, 4, true);
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 + 172;
            ctx.R1 = LibRecomp.ARM9.Loads.Halfword(ctx.R0);
            ctx.R0 = 64;
            ctx.R1 = ctx.R1 | ctx.R0;
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 + 172;
            Memory.Write16(ctx.R0, (ushort)ctx.R1);
            ctx.R0 = ctx.R4;
            ctx.R1 = 0;
            r1 = ctx.R0;
            r2 = 0x000000AE;
            r0 = r1 + r2;
            ctx.C = r0 < r1;
            ctx.V = (int)((r1 ^ r0) & (r2 ^ r0)) < 0;
            ctx.R0 = r0;
            Memory.Write16(ctx.R0, (ushort)ctx.R1);
        L13:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020D6940, 1, true);
            // Every tick of this handler reports 2, whether or not the sweep ran. This handler
            // does not write the state word, so L14 leads directly to L107.
            r0 = 2;
            ctx.N = (int)r0 < 0;
            ctx.Z = r0 == 0;
            ctx.R0 = r0;
        // This is a shared store of R0 into the result. L13 reaches it with 2 and L94 with 4.
        L14:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020D6940, 2, true);
            Recomp.NoteBlock(ctx, 0x020D694A);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020D694A);
            Memory.Write32(ctx.R13 + 8, ctx.R0);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020D6E54, true);
            goto L107;
        L15:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020D6940, 2, true);
            // The L15 handler calls FUN_020D7C64 with the leftover dispatch offset in R0, as L4
            // does, and tests the returned value for 1.
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020D7C64, true);
            ctx.R14 = 0x020D6953;
            Recomp.PushActiveCall(0x020D6952);
            Funcs.FUN_020D7C64(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D6952)) return;
        L16:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020D6940, 2, true);
            r1 = ctx.R0;
            r2 = 1;
            r0 = r1 - r2;
            ctx.N = (int)r0 < 0;
            ctx.Z = r0 == 0;
            ctx.C = r1 >= r2;
            ctx.V = (int)((r1 ^ r2) & (r1 ^ r0)) < 0;
            // Only a return value of 1 goes on to L18. Any other value leaves the state unchanged.
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020D6958, true);
                goto L18;
            }
        L17:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020D6940, 1, true);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020D6E54, true);
            goto L107;
        L18:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020D6940, 4, true) + CPUTiming.FetchCycles(0x020D6960, 2, true);
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 + 172;
            ctx.R0 = LibRecomp.ARM9.Loads.Halfword(ctx.R0);
            ctx.R0 = ctx.R0 << 30;
            r1 = ctx.R0 >> 31;
            ctx.Z = r1 == 0;
            ctx.R0 = r1;
            // With bit 1 of +172 set, the argument is R4 + 214 (0xD6), and the fixed-address path
            // below is skipped.
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020D696A, true);
            }
            else
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020D6960, 3, true);
                ctx.R1 = ctx.R4;
                r1 = ctx.R1;
                r2 = 0x000000D6;
                r0 = r1 + r2;
                ctx.C = r0 < r1;
                ctx.V = (int)((r1 ^ r0) & (r2 ^ r0)) < 0;
                ctx.R1 = r0;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020D6982, true);
                goto L23;
            }
        L19:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020D6960, 4, true);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020D6B5C);
            ctx.R0 = 50330688;
            // If this halfword at a fixed address is not 2, R6 takes R5's 0. Otherwise R6 keeps
            // the 1 it has held since entry.
            ctx.R0 = LibRecomp.ARM9.Loads.Halfword(ctx.R0);
            // The change to R6 lasts only for this tick, because the prologue sets R6 back to 1 on
            // the next call. The halfword test is therefore repeated on every tick that reaches
            // L19.
            r0 = ctx.R0 - 2;
            ctx.Z = r0 == 0;
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020D6974, true);
            }
            else
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020D6960, 1, true);
                ctx.R6 = ctx.R5;
            }
        L20:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020D6960, 2, true);
            r0 = ctx.R6;
            ctx.Z = r0 == 0;
            // When R6 is 0, R0 becomes 0, so R1 ends up as 0 + 4 = 4. Otherwise R1 is the fixed
            // address + 2 + 4.
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020D697E, true);
            }
            else
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020D6960, 3, true);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020D6B5C);
                ctx.R0 = 50330688;
                ctx.R0 = ctx.R0 + 2;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020D6980, true);
                goto L22;
            }
        L21:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020D6960, 1, true);
            ctx.R0 = 0;
        L22:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020D6980, 1, true);
            r1 = ctx.R0;
            r2 = 4;
            r0 = r1 + r2;
            ctx.C = r0 < r1;
            ctx.V = (int)((r1 ^ r0) & (r2 ^ r0)) < 0;
            ctx.R1 = r0;
        L23:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020D6980, 5, true);
            // FUN_020D75EC is called with 5, the pointer chosen above and 0.
            ctx.R0 = 5;
            ctx.R2 = 0;
            r0 = 0;
            ctx.N = (int)r0 < 0;
            ctx.Z = r0 == 0;
            // R5 is set before the call and read after it at L24. So the three halfword clears
            // depend on FUN_020D75EC leaving R5 at 0.
            ctx.R5 = r0;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020D75EC, true);
            ctx.R14 = 0x020D698D;
            Recomp.PushActiveCall(0x020D698C);
            Funcs.FUN_020D75EC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D698C)) return;
        L24:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020D6980, 10, true) + CPUTiming.FetchCycles(0x020D69A0, 1, true);
            // L24 zeroes the counter at +174 and the halfwords at +180 and +182 (0xB6), then
            // selects state 10 through L106.
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 + 174;
            Memory.Write16(ctx.R0, (ushort)ctx.R5);
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 + 180;
            Memory.Write16(ctx.R0, (ushort)ctx.R5);
            ctx.R0 = ctx.R4;
            r1 = ctx.R0;
            r2 = 0x000000B6;
            r0 = r1 + r2;
            ctx.C = r0 < r1;
            ctx.V = (int)((r1 ^ r0) & (r2 ^ r0)) < 0;
            ctx.R0 = r0;
            Memory.Write16(ctx.R0, (ushort)ctx.R5);
            r0 = 10;
            ctx.N = (int)r0 < 0;
            ctx.Z = r0 == 0;
            ctx.R0 = r0;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020D6E52, true);
            goto L106;
        L25:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020D69A0, 2, true);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020D7C64, true);
            ctx.R14 = 0x020D69A7;
            Recomp.PushActiveCall(0x020D69A6);
            Funcs.FUN_020D7C64(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D69A6)) return;
        L26:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020D69A0, 2, true);
            r0 = ctx.R0 - 5;
            ctx.Z = r0 == 0;
            // A return value of 5 goes to L27 and 8 goes to L32. Every other value ticks the
            // timeout at L35.
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020D69B2, true);
            }
            else
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020D69A0, 2, true);
                r0 = ctx.R0 - 8;
                ctx.Z = r0 == 0;
                if (ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020D6A20, true);
                    goto L32;
                }
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020D69A0, 2, true);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020D6A2A, true);
                goto L35;
            }
        L27:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020D69A0, 7, true);
            // 114 << 2 = 456. This clears 204 bytes from +456 up to +660, where the area cleared
            // at L91 begins.
            ctx.R6 = 114;
            ctx.R6 = ctx.R6 << 2;
            ctx.R0 = ctx.R4 + ctx.R6;
            r1 = ctx.R5;
            r2 = 0;
            r0 = r1 + r2;
            ctx.C = r0 < r1;
            ctx.V = (int)((r1 ^ r0) & (r2 ^ r0)) < 0;
            ctx.R1 = r0;
            r0 = 204;
            ctx.N = (int)r0 < 0;
            ctx.Z = r0 == 0;
            ctx.R2 = r0;
            NTRModern.ARM9.Scheduler.Cycles += 2;
            ctx.R14 = 0x020D69C1;
            Recomp.PushActiveCall(0x020D69C0);
            Funcs.FUN_01FF98E8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D69C0)) return;
        L28:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020D69C0, 16, true) + CPUTiming.FetchCycles(0x020D69E0, 1, true);
            // Byte +185 is cleared with R5's 0. Bit 3 (value 8) of +172 is then set by reading the
            // halfword, ORing in the bit and writing it back.
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 + 185;
            Memory.Write8(ctx.R0, (byte)ctx.R5);
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 + 172;
            ctx.R1 = LibRecomp.ARM9.Loads.Halfword(ctx.R0);
            ctx.R0 = 8;
            ctx.R1 = ctx.R1 | ctx.R0;
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 + 172;
            Memory.Write16(ctx.R0, (ushort)ctx.R1);
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 + 172;
            ctx.R0 = LibRecomp.ARM9.Loads.Halfword(ctx.R0);
            // Bit 3 is set before bit 1 is tested, so it ends up set on both paths.
            ctx.R0 = ctx.R0 << 30;
            r1 = ctx.R0 >> 31;
            ctx.Z = r1 == 0;
            ctx.R0 = r1;
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020D6A14, true);
                goto L30;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020D69E0, 12, true);
            // When bit 1 is set, this zeroes the word at +460 (456 + 4) and the halfwords at +464
            // and +466. FUN_0200E468 then gets R4+468, R4+1476 and 128.
            ctx.R0 = ctx.R6 + 4;
            ctx.R1 = ctx.R6 + 4;
            Memory.Write32(ctx.R4 + ctx.R1, ctx.R5);
            ctx.R0 = ctx.R4 + ctx.R0;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020D6B60);
            ctx.R1 = 1476;
            Memory.Write16(ctx.R0 + 4, (ushort)ctx.R5);
            Memory.Write16(ctx.R0 + 6, (ushort)ctx.R5);
            ctx.R0 = ctx.R0 + 8;
            r1 = ctx.R4;
            r2 = ctx.R1;
            r0 = r1 + r2;
            ctx.C = r0 < r1;
            ctx.V = (int)((r1 ^ r0) & (r2 ^ r0)) < 0;
            ctx.R1 = r0;
            r0 = 128;
            ctx.N = (int)r0 < 0;
            ctx.Z = r0 == 0;
            ctx.R2 = r0;
            // The second address, R4 + 1476, is where the three clears at L90 to L92 end, since
            // 1068 + 408 = 1476. The 128-byte length is passed in R2.
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0200E468, true);
            ctx.R14 = 0x020D69FB;
            Recomp.PushActiveCall(0x020D69FA);
            Funcs.FUN_0200E468(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D69FA)) return;
        L29:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020D69E0, 3, true) + CPUTiming.FetchCycles(0x020D6A00, 10, true);
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 + 172;
            ctx.R1 = LibRecomp.ARM9.Loads.Halfword(ctx.R0);
            ctx.R0 = 64;
            // Clears bit 6, resets the counter and sets state 13.
            ctx.R1 = ctx.R1 & ~ctx.R0;
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 + 172;
            Memory.Write16(ctx.R0, (ushort)ctx.R1);
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 + 174;
            Memory.Write16(ctx.R0, (ushort)ctx.R5);
            // State 13 is written directly instead of through L106, because the path from here
            // goes through L30 and L31 to L107, and neither writes +4.
            ctx.R0 = 13;
            Memory.Write32(ctx.R4 + 4, ctx.R0);
        L30:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020D6A00, 5, true);
            Recomp.NoteBlock(ctx, 0x020D6A14);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020D6A14);
            // L30 is reached from L28, L29, L69 and L83. On every one of those paths FUN_020D8018
            // gets R4 + 456 (114 << 2) before the result is stored at L107.
            ctx.R0 = 114;
            ctx.R0 = ctx.R0 << 2;
            r1 = ctx.R4;
            r2 = ctx.R0;
            r0 = r1 + r2;
            ctx.N = (int)r0 < 0;
            ctx.Z = r0 == 0;
            ctx.C = r0 < r1;
            ctx.V = (int)((r1 ^ r0) & (r2 ^ r0)) < 0;
            ctx.R0 = r0;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020D8018, true);
            ctx.R14 = 0x020D6A1F;
            Recomp.PushActiveCall(0x020D6A1E);
            Funcs.FUN_020D8018(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D6A1E)) return;
        L31:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020D6A00, 1, true);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020D6E54, true);
            goto L107;
        L32:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020D6A20, 2, true);
            // A return value of 8 sets R0 = the object and R1 = 2, then falls into the shared call
            // at L33.
            r1 = ctx.R4;
            r2 = 0;
            r0 = r1 + r2;
            ctx.C = r0 < r1;
            ctx.V = (int)((r1 ^ r0) & (r2 ^ r0)) < 0;
            ctx.R0 = r0;
            r0 = 2;
            ctx.N = (int)r0 < 0;
            ctx.Z = r0 == 0;
            ctx.R1 = r0;
        L33:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020D6A20, 2, true);
            Recomp.NoteBlock(ctx, 0x020D6A24);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020D6A24);
            // In this shared call, R0 is the object, and R1 is 2 from L32 or 1 from L37. The tick
            // then ends at L107 with the state unchanged.
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020D6E70, true);
            ctx.R14 = 0x020D6A29;
            Recomp.PushActiveCall(0x020D6A28);
            Funcs.FUN_020D6E70(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D6A28)) return;
        L34:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020D6A20, 1, true);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020D6E54, true);
            goto L107;
        L35:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020D6A20, 11, true) + CPUTiming.FetchCycles(0x020D6A40, 3, true);
            // The counter is incremented and its new value compared with 600 (150 << 2). For
            // example, 599 becomes 600, which only counts, while 600 becomes 601 and calls
            // FUN_020D6E70 with 1. The counter is not reset here, so each later tick over 600
            // makes that call again.
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 + 174;
            ctx.R0 = LibRecomp.ARM9.Loads.Halfword(ctx.R0);
            ctx.R1 = ctx.R0 + 1;
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 + 174;
            Memory.Write16(ctx.R0, (ushort)ctx.R1);
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 + 174;
            ctx.R1 = 150;
            ctx.R0 = LibRecomp.ARM9.Loads.Halfword(ctx.R0);
            ctx.R1 = ctx.R1 << 2;
            r1 = ctx.R0;
            r2 = ctx.R1;
            r0 = r1 - r2;
            ctx.Z = r0 == 0;
            ctx.C = r1 >= r2;
            if (!ctx.C || ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020D6A52, true);
            }
            else
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020D6A40, 6, true);
                ctx.R1 = ctx.R4;
                ctx.R1 = ctx.R1 + 172;
                ctx.R1 = LibRecomp.ARM9.Loads.Halfword(ctx.R1);
                ctx.R1 = ctx.R1 << 30;
                r0 = ctx.R1 >> 31;
                ctx.Z = r0 == 0;
                ctx.R1 = r0;
                // Past 600, both paths reach L37. When bit 1 is clear, L36 repeats the same
                // compare with the counter still in R0.
                if (!ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020D6A5C, true);
                    goto L37;
                }
            }
        L36:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020D6A40, 4, true);
            ctx.R1 = 150;
            ctx.R1 = ctx.R1 << 2;
            r1 = ctx.R0;
            r2 = ctx.R1;
            r0 = r1 - r2;
            ctx.N = (int)r0 < 0;
            ctx.Z = r0 == 0;
            ctx.C = r1 >= r2;
            ctx.V = (int)((r1 ^ r2) & (r1 ^ r0)) < 0;
            if (ctx.C && !ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020D6A5C, true);
            }
            else
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020D6A40, 1, true);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020D6E54, true);
                goto L107;
            }
        L37:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020D6A40, 2, true) + CPUTiming.FetchCycles(0x020D6A60, 1, true);
            // R1 = 1 marks this timeout call, as opposed to the return-8 call at L32, which passes
            // 2 through the same shared code.
            r1 = ctx.R4;
            r2 = 0;
            r0 = r1 + r2;
            ctx.C = r0 < r1;
            ctx.V = (int)((r1 ^ r0) & (r2 ^ r0)) < 0;
            ctx.R0 = r0;
            r0 = 1;
            ctx.N = (int)r0 < 0;
            ctx.Z = r0 == 0;
            ctx.R1 = r0;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020D6A24, true);
            goto L33;
        L38:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020D6A60, 5, true);
            // The L38 handler first waits. While the counter is below 60 (0x3C), it increments the
            // counter and goes to L30, so FUN_020D8018 still runs each tick. A counter starting at
            // 0 reaches 60 after 60 ticks, and the 61st tick goes on to L39.
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 + 174;
            ctx.R0 = LibRecomp.ARM9.Loads.Halfword(ctx.R0);
            r1 = ctx.R0;
            r2 = 0x0000003C;
            ctx.C = r1 >= r2;
            if (ctx.C)
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020D6A7C, true);
            }
            else
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020D6A60, 8, true);
                ctx.R0 = ctx.R4;
                ctx.R0 = ctx.R0 + 174;
                ctx.R0 = LibRecomp.ARM9.Loads.Halfword(ctx.R0);
                ctx.R1 = ctx.R0 + 1;
                ctx.R0 = ctx.R4;
                ctx.R0 = ctx.R0 + 174;
                Memory.Write16(ctx.R0, (ushort)ctx.R1);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020D6C4E, true);
                goto L69;
            }
        L39:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020D6A60, 2, true) + CPUTiming.FetchCycles(0x020D6A80, 1, true);
            // FUN_020D8000 is called with R5's 0. The value it returns is used as a pointer at L41
            // after the null test at L40.
            r1 = ctx.R5;
            r2 = 0;
            r0 = r1 + r2;
            ctx.N = (int)r0 < 0;
            ctx.Z = r0 == 0;
            ctx.C = r0 < r1;
            ctx.V = (int)((r1 ^ r0) & (r2 ^ r0)) < 0;
            ctx.R0 = r0;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020D8000, true);
            ctx.R14 = 0x020D6A83;
            Recomp.PushActiveCall(0x020D6A82);
            Funcs.FUN_020D8000(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D6A82)) return;
        L40:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020D6A80, 4, true);
            // The result 3 is stored before the null check, so a null entry still reports 3.
            ctx.R1 = 3;
            Memory.Write32(ctx.R13 + 8, ctx.R1);
            r0 = ctx.R0;
            ctx.Z = r0 == 0;
            if (!ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020D6A8C, true);
            }
            else
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020D6A80, 1, true);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020D6C4E, true);
                goto L69;
            }
        L41:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020D6A80, 3, true);
            ctx.R1 = LibRecomp.ARM9.Loads.Halfword(ctx.R0 + 8);
            r0 = ctx.R1;
            ctx.Z = r0 == 0;
            // A zero halfword at +8 of the returned entry leads to the bit-mask scan at L46. A
            // nonzero value resets the two records below.
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020D6AE2, true);
                goto L46;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020D6A80, 5, true);
            // The nonzero path passes the word at +200 to FUN_02026CE8 and then zeroes +200 at
            // L42, the same pair of steps the teardown at L102 takes.
            ctx.R0 = ctx.R4;
            r1 = ctx.R0;
            r2 = 200;
            r0 = r1 + r2;
            ctx.N = (int)r0 < 0;
            ctx.Z = r0 == 0;
            ctx.C = r0 < r1;
            ctx.V = (int)((r1 ^ r0) & (r2 ^ r0)) < 0;
            ctx.R0 = r0;
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02026CE8, true);
            ctx.R14 = 0x020D6A9D;
            Recomp.PushActiveCall(0x020D6A9C);
            Funcs.FUN_02026CE8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D6A9C)) return;
        L42:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020D6A80, 2, true) + CPUTiming.FetchCycles(0x020D6AA0, 8, true);
            // After +200 is zeroed, the 204 bytes at +456 are cleared with R5's 0. This is the
            // same span L27 clears.
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 + 200;
            Memory.Write32(ctx.R0, ctx.R5);
            ctx.R0 = 114;
            ctx.R0 = ctx.R0 << 2;
            ctx.R0 = ctx.R4 + ctx.R0;
            r1 = ctx.R5;
            r2 = 0;
            r0 = r1 + r2;
            ctx.C = r0 < r1;
            ctx.V = (int)((r1 ^ r0) & (r2 ^ r0)) < 0;
            ctx.R1 = r0;
            r0 = 204;
            ctx.N = (int)r0 < 0;
            ctx.Z = r0 == 0;
            ctx.R2 = r0;
            NTRModern.ARM9.Scheduler.Cycles += 2;
            ctx.R14 = 0x020D6AB1;
            Recomp.PushActiveCall(0x020D6AB0);
            Funcs.FUN_01FF98E8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D6AB0)) return;
        L43:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020D6AA0, 6, true);
            // 244 bytes from +212 are exactly two 122-byte records. Since 212 + 244 = 456, this
            // clear ends where the previous one began.
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 + 212;
            r1 = ctx.R5;
            r2 = 0;
            r0 = r1 + r2;
            ctx.C = r0 < r1;
            ctx.V = (int)((r1 ^ r0) & (r2 ^ r0)) < 0;
            ctx.R1 = r0;
            r0 = 244;
            ctx.N = (int)r0 < 0;
            ctx.Z = r0 == 0;
            ctx.R2 = r0;
            NTRModern.ARM9.Scheduler.Cycles += 2;
            ctx.R14 = 0x020D6ABD;
            Recomp.PushActiveCall(0x020D6ABC);
            Funcs.FUN_01FF98E8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D6ABC)) return;
        L44:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020D6AA0, 2, true);
            // R2 = 255 is the free marker the record search at L52 looks for, and R0 = 122 is the
            // record size. R5 counts from 0.
            ctx.R2 = 255;
            ctx.R0 = 122;
        L45:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020D6AC0, 8, true);
            Recomp.NoteBlock(ctx, 0x020D6AC0);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020D6AC0);
            // 255 is written to the id byte of record R5 at R4 + 213 + 122 × R5, for R5 = 0 and
            // then 1. Those are offsets 213 and 335, and R5 ends at 2.
            ctx.R1 = ctx.R5;
            r0 = ctx.R0 * ctx.R1;
            ctx.R1 = r0;
            ctx.R1 = ctx.R4 + ctx.R1;
            ctx.R1 = ctx.R1 + 213;
            ctx.R5 = ctx.R5 + 1;
            Memory.Write8(ctx.R1, (byte)ctx.R2);
            r1 = ctx.R5;
            r2 = 2;
            r0 = r1 - r2;
            ctx.N = (int)r0 < 0;
            ctx.V = (int)((r1 ^ r2) & (r1 ^ r0)) < 0;
            if (ctx.N != ctx.V)
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020D6AC0, true);
                goto L45;
            }
            // Result 1, counter 0, state 15.
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020D6AC0, 8, true) + CPUTiming.FetchCycles(0x020D6AE0, 1, true);
            ctx.R0 = 1;
            Memory.Write32(ctx.R13 + 8, ctx.R0);
            ctx.R0 = ctx.R4;
            ctx.R1 = 0;
            ctx.R0 = ctx.R0 + 174;
            Memory.Write16(ctx.R0, (ushort)ctx.R1);
            ctx.R0 = 15;
            Memory.Write32(ctx.R4 + 4, ctx.R0);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020D6C4E, true);
            goto L69;
        L46:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020D6AE0, 5, true);
            ctx.R1 = ctx.R4;
            r1 = ctx.R1;
            r2 = 185;
            r0 = r1 + r2;
            ctx.C = r0 < r1;
            ctx.R1 = r0;
            // Byte +185 takes R6, which is still 1 from entry. The halfword at +10 of the entry is
            // saved at sp+4 as the mask for the loop.
            Memory.Write8(ctx.R1, (byte)ctx.R6);
            ctx.R0 = LibRecomp.ARM9.Loads.Halfword(ctx.R0 + 10);
            Memory.Write32(ctx.R13 + 4, ctx.R0);
        L47:
            NTRModern.ARM9.Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020D6AE0, 10, true) + CPUTiming.FetchCycles(0x020D6B00, 1, true);
            Recomp.NoteBlock(ctx, 0x020D6AEC);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020D6AEC);
            // sp+0 is reset for each index. So L64 sees 0 both when the mask bit is clear and when
            // FUN_020D8000 returns null.
            ctx.R0 = 0;
            Memory.Write32(ctx.R13, ctx.R0);
            ctx.R0 = 1;
            // This builds the bit for index R6 and cuts it to 16 bits. For R6 = 3 the bit is 8,
            // which is ANDed with the saved mask. R6 runs from 1 to 14, so bits 0 and 15 of the
            // mask are never tested.
            ctx.R0 = Shifter.LSL(ctx.R0, ctx.R6 & 255);
            ctx.R0 = ctx.R0 << 16;
            ctx.R1 = ctx.R0 >> 16;
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 4);
            // R5 = 0 means no record has been chosen yet. R7 = 1 is the first record index the
            // search at L51 examines.
            ctx.R5 = 0;
            ctx.R7 = 1;
            r0 = ctx.R0 & ctx.R1;
            ctx.Z = r0 == 0;
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020D6BE0, true);
                goto L64;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020D6B00, 3, true);
            // FUN_020D8000 gets the index R6 in R0, and the entry it returns is stored at sp+0 at
            // L48.
            r1 = ctx.R6;
            r2 = 0;
            r0 = r1 + r2;
            ctx.N = (int)r0 < 0;
            ctx.Z = r0 == 0;
            ctx.C = r0 < r1;
            ctx.V = (int)((r1 ^ r0) & (r2 ^ r0)) < 0;
            ctx.R0 = r0;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020D8000, true);
            ctx.R14 = 0x020D6B09;
            Recomp.PushActiveCall(0x020D6B08);
            Funcs.FUN_020D8000(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D6B08)) return;
        L48:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020D6B00, 3, true);
            // The entry for index R6 is kept at sp+0, and a null entry goes to L64.
            Memory.Write32(ctx.R13, ctx.R0);
            r0 = ctx.R0;
            ctx.Z = r0 == 0;
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020D6BE0, true);
                goto L64;
            }
            // Clears the 12-byte buffer at sp+34. FUN_01FF9A60 then gets entry+14, that buffer and
            // 10.
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020D6B00, 6, true);
            ctx.R0 = ctx.R13 + 32;
            ctx.R0 = ctx.R0 + 2;
            r1 = ctx.R5;
            r2 = 0;
            r0 = r1 + r2;
            ctx.C = r0 < r1;
            ctx.V = (int)((r1 ^ r0) & (r2 ^ r0)) < 0;
            ctx.R1 = r0;
            r0 = 12;
            ctx.N = (int)r0 < 0;
            ctx.Z = r0 == 0;
            ctx.R2 = r0;
            NTRModern.ARM9.Scheduler.Cycles += 2;
            ctx.R14 = 0x020D6B1B;
            Recomp.PushActiveCall(0x020D6B1A);
            Funcs.FUN_01FF98E8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D6B1A)) return;
        L49:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020D6B00, 3, true) + CPUTiming.FetchCycles(0x020D6B20, 5, true);
            // R0 is reloaded from sp+0 because it is not kept across the call. entry + 4 + 10 =
            // entry + 14 is the source. Only 10 of the 12 buffer bytes are filled, so the last
            // halfword stays 0 from the clear, and the compare at L57 still covers all six
            // halfwords.
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13);
            ctx.R1 = ctx.R13 + 32;
            ctx.R0 = ctx.R0 + 4;
            ctx.R0 = ctx.R0 + 10;
            r1 = ctx.R1;
            r2 = 2;
            r0 = r1 + r2;
            ctx.C = r0 < r1;
            ctx.V = (int)((r1 ^ r0) & (r2 ^ r0)) < 0;
            ctx.R1 = r0;
            r0 = 10;
            ctx.N = (int)r0 < 0;
            ctx.Z = r0 == 0;
            ctx.R2 = r0;
            NTRModern.ARM9.Scheduler.Cycles += 2;
            ctx.R14 = 0x020D6B2B;
            Recomp.PushActiveCall(0x020D6B2A);
            Funcs.FUN_01FF9A60(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D6B2A)) return;
        L50:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020D6B20, 5, true);
            // The search key is the low byte of R6. R3 is the record array at +212, and R5 = 0
            // means no record has been chosen yet. The index R7 starts at the 1 set at L47.
            ctx.R0 = ctx.R6 << 24;
            ctx.R3 = ctx.R4;
            ctx.R1 = ctx.R0 >> 24;
            ctx.R3 = ctx.R3 + 212;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020D6B74, true);
            goto L54;
        L51:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020D6B20, 6, true) + CPUTiming.FetchCycles(0x020D6B40, 1, true);
            Recomp.NoteBlock(ctx, 0x020D6B34);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020D6B34);
            // Record i's id byte is at R4 + 213 + 122 × i. An exact match chooses that record and
            // ends the search.
            ctx.R0 = 122;
            r0 = ctx.R7 * ctx.R0;
            ctx.R0 = r0;
            ctx.R2 = ctx.R4 + ctx.R0;
            ctx.R2 = ctx.R2 + 213;
            ctx.R2 = Memory.Read8(ctx.R2);
            r0 = ctx.R1 - ctx.R2;
            ctx.Z = r0 == 0;
            if (!ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020D6B64, true);
            }
            else
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020D6B40, 4, true);
                ctx.R1 = ctx.R4;
                ctx.R1 = ctx.R1 + 212;
                // R5 is set to the start of the matched record, R4 + 212 + 122 × i, so R5 + 1 is
                // its id byte and R5 + 8 its compared data.
                ctx.R5 = ctx.R1 + ctx.R0;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020D6B78, true);
                goto L55;
            }
        L52:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020D6B60, 2, true);
            // A free record, one whose id byte is 255, is kept only if nothing was chosen before.
            // The search goes on looking for an exact match.
            r0 = ctx.R2 - 255;
            ctx.Z = r0 == 0;
            if (!ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020D6B6E, true);
            }
            else
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020D6B60, 2, true);
                r0 = ctx.R5;
                ctx.Z = r0 == 0;
                if (!ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020D6B6E, true);
                }
                else
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020D6B60, 1, true);
                    // R3 is R4 + 212, so this is the same record start the exact-match path
                    // computes for index i.
                    ctx.R5 = ctx.R3 + ctx.R0;
                }
            }
        L53:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020D6B60, 3, true);
            // The index wraps at 8 bits, as the byte register in the original did.
            ctx.R0 = ctx.R7 + 1;
            ctx.R0 = ctx.R0 << 24;
            ctx.R7 = ctx.R0 >> 24;
        L54:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020D6B60, 2, true);
            // R7 starts at 1 and the bound is 2, so the search examines record 1 only, in a single
            // pass, before falling through to L55.
            r1 = ctx.R7;
            r2 = 2;
            ctx.C = r1 >= r2;
            if (!ctx.C)
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020D6B34, true);
                goto L51;
            }
        L55:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020D6B60, 2, true);
            // If R5 is still 0, record 1 neither matched the key nor was free, so nothing is
            // stored for this index and control goes to L64.
            r0 = ctx.R5;
            ctx.Z = r0 == 0;
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020D6BE0, true);
                goto L64;
            }
            // A free record is claimed by writing R6 into its id byte, and the compare and copy
            // are skipped.
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020D6B60, 2, true) + CPUTiming.FetchCycles(0x020D6B80, 1, true);
            ctx.R0 = Memory.Read8(ctx.R5 + 1);
            r0 = ctx.R0 - 255;
            ctx.Z = r0 == 0;
            if (!ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020D6B86, true);
            }
            else
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020D6B80, 2, true);
                // After a record is claimed, control goes straight to L64, past the copies and
                // past the bit 6 update at L63.
                Memory.Write8(ctx.R5 + 1, (byte)ctx.R6);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020D6BE0, true);
                goto L64;
            }
        L56:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020D6B80, 6, true);
            // R0 = 1 means equal so far, and R7 keeps that 1 so it can be restored after each
            // matching halfword. R1 = sp+34 and R2 = 0 start the compare.
            ctx.R0 = 1;
            ctx.R1 = ctx.R13 + 32;
            ctx.R2 = 0;
            ctx.R1 = ctx.R1 + 2;
            ctx.R7 = ctx.R0;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020D6BA6, true);
            goto L60;
        L57:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020D6B80, 6, true);
            Recomp.NoteBlock(ctx, 0x020D6B92);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020D6B92);
            // R3 = 2 × i is a byte offset. Buffer halfword i is compared with the record's
            // halfword at R5 + 8 + 2 × i, so the six halfwords cover record bytes 8 to 19.
            ctx.R3 = ctx.R2 << 1;
            ctx.R0 = LibRecomp.ARM9.Loads.Halfword(ctx.R1 + ctx.R3);
            ctx.R3 = ctx.R5 + ctx.R3;
            ctx.R3 = LibRecomp.ARM9.Loads.Halfword(ctx.R3 + 8);
            r0 = ctx.R0 - ctx.R3;
            ctx.Z = r0 == 0;
            if (!ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020D6BA2, true);
            }
            else
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020D6B80, 1, true) + CPUTiming.FetchCycles(0x020D6BA0, 1, true);
                ctx.R0 = ctx.R7;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020D6BA4, true);
                goto L59;
            }
        L58:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020D6BA0, 1, true);
            // R0 = 0 records a mismatch, and the test at L60 ends the loop on it.
            ctx.R0 = 0;
        L59:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020D6BA0, 1, true);
            // R2 counts the halfwords compared. The loop stops at 6 or at the first mismatch,
            // whichever comes first.
            ctx.R2 = ctx.R2 + 1;
        L60:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020D6BA0, 2, true);
            r1 = ctx.R2;
            r2 = 6;
            r0 = r1 - r2;
            ctx.N = (int)r0 < 0;
            ctx.V = (int)((r1 ^ r2) & (r1 ^ r0)) < 0;
            // The loop stops after 6 halfwords or on the first mismatch.
            if (ctx.N == ctx.V)
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020D6BAE, true);
            }
            else
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020D6BA0, 2, true);
                r0 = ctx.R0;
                ctx.Z = r0 == 0;
                if (!ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020D6B92, true);
                    goto L57;
                }
            }
        L61:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020D6BA0, 2, true);
            // When all 6 halfwords match, nothing is copied.
            r0 = ctx.R0;
            ctx.Z = r0 == 0;
            if (!ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020D6BE0, true);
                goto L64;
            }
            // On a mismatch, FUN_01FF97B4 gets sp+34, record+8 and 12. It is then called again
            // with entry+12, record+20 and 102. R5 moves on by 20 = 8 + 12, so the 102-byte block
            // follows the 12-byte one, and 20 + 102 = 122 fills the record.
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020D6BA0, 7, true);
            ctx.R0 = ctx.R13 + 32;
            ctx.R1 = ctx.R5;
            ctx.R0 = ctx.R0 + 2;
            r1 = ctx.R1;
            r2 = 8;
            r0 = r1 + r2;
            ctx.C = r0 < r1;
            ctx.V = (int)((r1 ^ r0) & (r2 ^ r0)) < 0;
            ctx.R1 = r0;
            r0 = 12;
            ctx.N = (int)r0 < 0;
            ctx.Z = r0 == 0;
            ctx.R2 = r0;
            NTRModern.ARM9.Scheduler.Cycles += 2;
            ctx.R14 = 0x020D6BC1;
            Recomp.PushActiveCall(0x020D6BC0);
            Funcs.FUN_01FF97B4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D6BC0)) return;
        L62:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020D6BC0, 8, true);
            // R0 is reloaded from sp+0 because the first copy does not keep it. entry + 4 + 8 =
            // entry + 12 is the source of the second copy.
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13);
            ctx.R5 = ctx.R5 + 20;
            ctx.R0 = ctx.R0 + 4;
            ctx.R0 = ctx.R0 + 8;
            r1 = ctx.R5;
            r2 = 0;
            r0 = r1 + r2;
            ctx.C = r0 < r1;
            ctx.V = (int)((r1 ^ r0) & (r2 ^ r0)) < 0;
            ctx.R1 = r0;
            r0 = 102;
            ctx.N = (int)r0 < 0;
            ctx.Z = r0 == 0;
            ctx.R2 = r0;
            NTRModern.ARM9.Scheduler.Cycles += 2;
            ctx.R14 = 0x020D6BD1;
            Recomp.PushActiveCall(0x020D6BD0);
            Funcs.FUN_01FF97B4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D6BD0)) return;
        L63:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020D6BC0, 8, true);
            // Bit 6 of +172 is set only when a record was claimed or changed.
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 + 172;
            ctx.R1 = LibRecomp.ARM9.Loads.Halfword(ctx.R0);
            ctx.R0 = 64;
            ctx.R1 = ctx.R1 | ctx.R0;
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 + 172;
            Memory.Write16(ctx.R0, (ushort)ctx.R1);
        L64:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020D6BE0, 3, true);
            // When this pass found no entry and record 1's id byte matches R6, record 1 is
            // released. Its id byte is at +335 (212 + 122 + 1).
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13);
            r0 = ctx.R0;
            ctx.Z = r0 == 0;
            if (!ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020D6C16, true);
            }
            else
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020D6BE0, 4, true);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020D6E60);
                ctx.R0 = 335;
                ctx.R0 = Memory.Read8(ctx.R4 + ctx.R0);
                r0 = ctx.R6 - ctx.R0;
                ctx.Z = r0 == 0;
                if (!ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020D6C16, true);
                }
                else
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020D6BE0, 9, true) + CPUTiming.FetchCycles(0x020D6C00, 11, true);
                    // The release writes 0 to +334, 255 to +335 and 0 to the halfword at +342 (122
                    // + 220), then sets bit 6.
                    ctx.R3 = ctx.R4;
                    // R3 = R4 + 122, so R3 + 212, R3 + 213 and R3 + 220 address record 1's number
                    // byte at +334, its id byte at +335 and its halfword at +342.
                    ctx.R3 = ctx.R3 + 122;
                    ctx.R0 = ctx.R3;
                    ctx.R2 = 0;
                    ctx.R0 = ctx.R0 + 212;
                    Memory.Write8(ctx.R0, (byte)ctx.R2);
                    ctx.R0 = ctx.R3;
                    ctx.R1 = 255;
                    ctx.R0 = ctx.R0 + 213;
                    Memory.Write8(ctx.R0, (byte)ctx.R1);
                    ctx.R0 = ctx.R4;
                    ctx.R0 = ctx.R0 + 172;
                    ctx.R1 = LibRecomp.ARM9.Loads.Halfword(ctx.R0);
                    ctx.R0 = 64;
                    ctx.R3 = ctx.R3 + 220;
                    ctx.R1 = ctx.R1 | ctx.R0;
                    ctx.R0 = ctx.R4;
                    ctx.R0 = ctx.R0 + 172;
                    Memory.Write16(ctx.R3, (ushort)ctx.R2);
                    Memory.Write16(ctx.R0, (ushort)ctx.R1);
                }
            }
        L65:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020D6C00, 5, true);
            // R6 wraps at 16 bits, and the loop runs while it is below 15.
            ctx.R0 = ctx.R6 + 1;
            ctx.R0 = ctx.R0 << 16;
            ctx.R6 = ctx.R0 >> 16;
            r1 = ctx.R6;
            r2 = 15;
            ctx.C = r1 >= r2;
            if (ctx.C)
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020D6C22, true);
            }
            else
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020D6C20, 1, true);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020D6AEC, true);
                goto L47;
            }
        L66:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020D6C20, 3, true);
            // This renumbers the occupied records. R2 is the record index 0 or 1, and R3 is the
            // next number, starting at 1. For example, with record 0 free and record 1 occupied,
            // record 1's byte at +334 gets 1.
            ctx.R2 = 0;
            ctx.R3 = 1;
            ctx.R0 = 122;
        L67:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020D6C20, 7, true);
            Recomp.NoteBlock(ctx, 0x020D6C28);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020D6C28);
            ctx.R1 = ctx.R2;
            r0 = ctx.R0 * ctx.R1;
            ctx.R1 = r0;
            ctx.R5 = ctx.R4 + ctx.R1;
            ctx.R5 = ctx.R5 + 213;
            ctx.R5 = Memory.Read8(ctx.R5);
            r0 = ctx.R5 - 255;
            ctx.Z = r0 == 0;
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020D6C44, true);
            }
            else
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020D6C20, 5, true) + CPUTiming.FetchCycles(0x020D6C40, 2, true);
                // The number written is R3 before the increment, and R3 is kept to 8 bits
                // afterwards.
                ctx.R5 = ctx.R3;
                ctx.R3 = ctx.R3 + 1;
                ctx.R1 = ctx.R4 + ctx.R1;
                ctx.R3 = ctx.R3 << 24;
                ctx.R1 = ctx.R1 + 212;
                ctx.R3 = ctx.R3 >> 24;
                Memory.Write8(ctx.R1, (byte)ctx.R5);
            }
        L68:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020D6C40, 5, true);
            // R2 wraps at 8 bits, and the loop ends when it reaches 2, so both records are visited
            // once.
            ctx.R1 = ctx.R2 + 1;
            ctx.R1 = ctx.R1 << 24;
            ctx.R2 = ctx.R1 >> 24;
            r1 = ctx.R2;
            r2 = 2;
            ctx.C = r1 >= r2;
            if (!ctx.C)
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020D6C28, true);
                goto L67;
            }
        L69:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020D6C40, 1, true);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020D6A14, true);
            goto L30;
        L70:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020D6C40, 3, true);
            // The L70 handler calls FUN_020D8000 with R5's 0, as L39 does, and the entry comes
            // back in R0.
            r1 = ctx.R5;
            r2 = 0;
            r0 = r1 + r2;
            ctx.N = (int)r0 < 0;
            ctx.Z = r0 == 0;
            ctx.C = r0 < r1;
            ctx.V = (int)((r1 ^ r0) & (r2 ^ r0)) < 0;
            ctx.R0 = r0;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020D8000, true);
            ctx.R14 = 0x020D6C57;
            Recomp.PushActiveCall(0x020D6C56);
            Funcs.FUN_020D8000(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D6C56)) return;
        L71:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020D6C40, 2, true);
            r0 = ctx.R0;
            ctx.Z = r0 == 0;
            ctx.R7 = r0;
            // R7 holds the entry for index 0. A null entry goes to L30 with the result left
            // unchanged.
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020D6D22, true);
                goto L83;
            }
            // 115 << 2 = 460, the start of the area the entry data is copied into.
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020D6C40, 3, true) + CPUTiming.FetchCycles(0x020D6C60, 2, true);
            ctx.R0 = 115;
            ctx.R0 = ctx.R0 << 2;
            r1 = ctx.R4;
            r2 = ctx.R0;
            r0 = r1 + r2;
            ctx.N = (int)r0 < 0;
            ctx.Z = r0 == 0;
            ctx.C = r0 < r1;
            ctx.V = (int)((r1 ^ r0) & (r2 ^ r0)) < 0;
            ctx.R6 = r0;
            // The false passed to JumpCycles marks an ARM-state callee. The indirect calls pass
            // bit 0 of the target in the same slot.
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02004984, false);
            ctx.R14 = 0x020D6C65;
            Recomp.PushActiveCall(0x020D6C64);
            Funcs.FUN_02004984(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D6C64)) return;
        L72:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020D6C60, 6, true);
            // The value returned by FUN_02004984 is kept at sp+12 and passed to FUN_02004998. The
            // two calls bracket the 126-byte FUN_01FF9A60 call with entry+4 and R4+460.
            Memory.Write32(ctx.R13 + 12, ctx.R0);
            ctx.R0 = ctx.R7 + 4;
            r1 = ctx.R6;
            r2 = 0;
            r0 = r1 + r2;
            ctx.C = r0 < r1;
            ctx.V = (int)((r1 ^ r0) & (r2 ^ r0)) < 0;
            ctx.R1 = r0;
            r0 = 126;
            ctx.N = (int)r0 < 0;
            ctx.Z = r0 == 0;
            ctx.R2 = r0;
            NTRModern.ARM9.Scheduler.Cycles += 2;
            ctx.R14 = 0x020D6C71;
            Recomp.PushActiveCall(0x020D6C70);
            Funcs.FUN_01FF9A60(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D6C70)) return;
        L73:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020D6C60, 3, true);
            // The saved value is read back from sp+12 because R0 was overwritten by the copy call
            // in between.
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 12);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02004998, false);
            ctx.R14 = 0x020D6C77;
            Recomp.PushActiveCall(0x020D6C76);
            Funcs.FUN_02004998(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D6C76)) return;
        L74:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020D6C60, 5, true);
            ctx.R0 = 115;
            ctx.R0 = ctx.R0 << 2;
            // The byte at +460 selects the next step: 100 copies into a record, 55 runs the record
            // check at L76, and any other value goes to L30.
            ctx.R0 = Memory.Read8(ctx.R4 + ctx.R0);
            r0 = ctx.R0 - 100;
            ctx.Z = r0 == 0;
            if (!ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020D6C96, true);
                goto L76;
            }
            // The record index comes from the byte at +461. FUN_01FF9A60 gets R4+464, record R4 +
            // 212 + 122 × index, and 122.
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020D6C80, 10, true);
            // With index 1 the destination is R4 + 212 + 122 = R4 + 334. The source starts at
            // +464, and since 464 + 122 = 586 = 460 + 126, the record copy ends where the 126-byte
            // copy at L72 ended.
            ctx.R1 = Memory.Read8(ctx.R6 + 1);
            ctx.R5 = ctx.R4;
            ctx.R2 = 122;
            ctx.R3 = ctx.R1;
            ctx.R5 = ctx.R5 + 212;
            r0 = ctx.R2 * ctx.R3;
            ctx.R3 = r0;
            ctx.R0 = ctx.R6 + 4;
            r1 = ctx.R5;
            r2 = ctx.R3;
            r0 = r1 + r2;
            ctx.N = (int)r0 < 0;
            ctx.Z = r0 == 0;
            ctx.C = r0 < r1;
            ctx.V = (int)((r1 ^ r0) & (r2 ^ r0)) < 0;
            ctx.R1 = r0;
            NTRModern.ARM9.Scheduler.Cycles += 2;
            ctx.R14 = 0x020D6C95;
            Recomp.PushActiveCall(0x020D6C94);
            Funcs.FUN_01FF9A60(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D6C94)) return;
        L75:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020D6C80, 1, true);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020D6D22, true);
            goto L83;
        L76:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020D6C80, 2, true);
            r0 = ctx.R0 - 55;
            ctx.Z = r0 == 0;
            if (!ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020D6D22, true);
                goto L83;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020D6C80, 3, true) + CPUTiming.FetchCycles(0x020D6CA0, 13, true);
            // The bytes at +184 and +185 are zeroed. sp+16 and sp+20 end up holding R4+214 and
            // R4+188.
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 + 184;
            Memory.Write8(ctx.R0, (byte)ctx.R5);
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 + 185;
            Memory.Write8(ctx.R0, (byte)ctx.R5);
            ctx.R0 = ctx.R4;
            // Each slot at sp+16 and sp+20 is written twice, first with R4 and then with the
            // offset address. The second value in each slot is the one L78 reads.
            Memory.Write32(ctx.R13 + 16, ctx.R0);
            ctx.R0 = ctx.R0 + 214;
            Memory.Write32(ctx.R13 + 16, ctx.R0);
            ctx.R0 = ctx.R4;
            ctx.R7 = ctx.R4;
            Memory.Write32(ctx.R13 + 20, ctx.R0);
            ctx.R0 = ctx.R0 + 188;
            // R7 points at the count byte +185 for the loop below, and R5, still 0, is the first
            // record index.
            ctx.R7 = ctx.R7 + 185;
            Memory.Write32(ctx.R13 + 20, ctx.R0);
        L77:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020D6CA0, 3, true) + CPUTiming.FetchCycles(0x020D6CC0, 5, true);
            Recomp.NoteBlock(ctx, 0x020D6CBA);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020D6CBA);
            // Walks records 0 and 1. R6 becomes the record offset 122 × i, which replaces the 460
            // held before.
            ctx.R0 = 122;
            ctx.R6 = ctx.R5;
            r0 = ctx.R0 * ctx.R6;
            ctx.R6 = r0;
            ctx.R0 = ctx.R4 + ctx.R6;
            ctx.R0 = ctx.R0 + 213;
            ctx.R0 = Memory.Read8(ctx.R0);
            r0 = ctx.R0 - 255;
            ctx.Z = r0 == 0;
            // Occupied records, those whose id byte is not 255, are counted in +185.
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020D6CD0, true);
            }
            else
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020D6CC0, 3, true);
                // The count of occupied records is incremented as a byte through R7. With two
                // records it reaches at most 2.
                ctx.R0 = Memory.Read8(ctx.R7);
                ctx.R0 = ctx.R0 + 1;
                Memory.Write8(ctx.R7, (byte)ctx.R0);
            }
        L78:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020D6CC0, 6, true);
            // FUN_0200E4C4 gets R4 + 214 + offset, R4+188 and 6. A zero return copies that
            // record's number byte (+212) into +184. If both records return zero, the later one
            // wins.
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 16);
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 20);
            r1 = ctx.R0;
            r2 = ctx.R6;
            r0 = r1 + r2;
            ctx.C = r0 < r1;
            ctx.V = (int)((r1 ^ r0) & (r2 ^ r0)) < 0;
            ctx.R0 = r0;
            r0 = 6;
            ctx.N = (int)r0 < 0;
            ctx.Z = r0 == 0;
            ctx.R2 = r0;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0200E4C4, true);
            ctx.R14 = 0x020D6CDD;
            Recomp.PushActiveCall(0x020D6CDC);
            Funcs.FUN_0200E4C4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D6CDC)) return;
        L79:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020D6CC0, 2, true);
            r0 = ctx.R0;
            ctx.Z = r0 == 0;
            if (!ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020D6CEC, true);
            }
            else
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020D6CE0, 6, true);
                // The byte at +212 of the record is the number the renumbering at L66 writes.
                // Copying it to +184 makes +184 nonzero only when that record has been numbered.
                ctx.R0 = ctx.R4 + ctx.R6;
                ctx.R0 = ctx.R0 + 212;
                ctx.R1 = Memory.Read8(ctx.R0);
                ctx.R0 = ctx.R4;
                ctx.R0 = ctx.R0 + 184;
                Memory.Write8(ctx.R0, (byte)ctx.R1);
            }
        L80:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020D6CE0, 3, true);
            // R5 counts records 0 and 1. The signed compare with 2 ends the loop after record 1.
            ctx.R5 = ctx.R5 + 1;
            r1 = ctx.R5;
            r2 = 2;
            r0 = r1 - r2;
            ctx.N = (int)r0 < 0;
            ctx.V = (int)((r1 ^ r2) & (r1 ^ r0)) < 0;
            if (ctx.N != ctx.V)
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020D6CBA, true);
                goto L77;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020D6CE0, 5, true);
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 + 184;
            ctx.R0 = Memory.Read8(ctx.R0);
            r0 = ctx.R0;
            ctx.Z = r0 == 0;
            // If +184 is still 0 after both records, FUN_020D6E70 gets 2. Otherwise bit 7 is set,
            // the counter is reset and the state becomes 16.
            if (!ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020D6D06, true);
                goto L82;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020D6CE0, 2, true) + CPUTiming.FetchCycles(0x020D6D00, 2, true);
            // R0 = the object and R1 = 2 are the same arguments as the return-8 path at L32.
            r1 = ctx.R4;
            r2 = 0;
            r0 = r1 + r2;
            ctx.C = r0 < r1;
            ctx.V = (int)((r1 ^ r0) & (r2 ^ r0)) < 0;
            ctx.R0 = r0;
            r0 = 2;
            ctx.N = (int)r0 < 0;
            ctx.Z = r0 == 0;
            ctx.R1 = r0;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020D6E70, true);
            ctx.R14 = 0x020D6D05;
            Recomp.PushActiveCall(0x020D6D04);
            Funcs.FUN_020D6E70(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D6D04)) return;
        L81:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020D6D00, 1, true);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020D6D22, true);
            goto L83;
        L82:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020D6D00, 13, true) + CPUTiming.FetchCycles(0x020D6D20, 1, true);
            // Bit 7 (value 128) of +172 is set, and the counter is cleared before state 16 is
            // written directly. L83 then goes through L30, which does not write +4.
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 + 172;
            ctx.R1 = LibRecomp.ARM9.Loads.Halfword(ctx.R0);
            ctx.R0 = 128;
            ctx.R1 = ctx.R1 | ctx.R0;
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 + 172;
            Memory.Write16(ctx.R0, (ushort)ctx.R1);
            ctx.R0 = ctx.R4;
            ctx.R1 = 0;
            ctx.R0 = ctx.R0 + 174;
            Memory.Write16(ctx.R0, (ushort)ctx.R1);
            ctx.R0 = 16;
            Memory.Write32(ctx.R4 + 4, ctx.R0);
        L83:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020D6D20, 1, true);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020D6A14, true);
            goto L30;
        L84:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020D6D20, 4, true);
            // The L84 handler passes the object to FUN_020D60AC after zeroing the output word at
            // sp+24 that the loop below checks.
            r1 = ctx.R4;
            r2 = 0;
            r0 = r1 + r2;
            ctx.N = (int)r0 < 0;
            ctx.Z = r0 == 0;
            ctx.C = r0 < r1;
            ctx.V = (int)((r1 ^ r0) & (r2 ^ r0)) < 0;
            ctx.R0 = r0;
            // The output word at sp+24 is zeroed before FUN_020D60AC runs.
            Memory.Write32(ctx.R13 + 24, ctx.R5);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020D60AC, true);
            ctx.R14 = 0x020D6D2D;
            Recomp.PushActiveCall(0x020D6D2C);
            Funcs.FUN_020D60AC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D6D2C)) return;
        L85:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020D6D20, 2, true);
            // R5 points at the output word. R6 is still 1 from the prologue, and it is the first
            // index passed to FUN_020D67AC.
            ctx.R5 = ctx.R13 + 24;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020D6D40, true);
            goto L88;
        L86:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020D6D20, 5, true);
            Recomp.NoteBlock(ctx, 0x020D6D30);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020D6D30);
            // FUN_020D67AC gets R0 = the object, R1 = the index and R2 = the address of the output
            // word at sp+24.
            ctx.R0 = ctx.R4;
            ctx.R1 = ctx.R6;
            r1 = ctx.R5;
            r2 = 0;
            r0 = r1 + r2;
            ctx.N = (int)r0 < 0;
            ctx.Z = r0 == 0;
            ctx.C = r0 < r1;
            ctx.V = (int)((r1 ^ r0) & (r2 ^ r0)) < 0;
            ctx.R2 = r0;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020D67AC, true);
            ctx.R14 = 0x020D6D3B;
            Recomp.PushActiveCall(0x020D6D3A);
            Funcs.FUN_020D67AC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D6D3A)) return;
        L87:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020D6D20, 3, true);
            // The index advances with 16-bit wrap, so after index 2 it becomes 3 and the test at
            // L88 stops the loop.
            ctx.R0 = ctx.R6 + 1;
            ctx.R0 = ctx.R0 << 16;
            ctx.R6 = ctx.R0 >> 16;
        L88:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020D6D40, 2, true);
            // The loop calls FUN_020D67AC for index 1 and then 2, and stops early once the output
            // word becomes nonzero. For example, a nonzero output after index 1 skips index 2.
            r1 = ctx.R6;
            r2 = 2;
            r0 = r1 - r2;
            ctx.Z = r0 == 0;
            ctx.C = r1 >= r2;
            if (ctx.C && !ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020D6D4A, true);
            }
            else
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020D6D40, 3, true);
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 24);
                r0 = ctx.R0;
                ctx.Z = r0 == 0;
                if (ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020D6D30, true);
                    goto L86;
                }
            }
        L89:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020D6D40, 3, true);
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 24);
            r1 = ctx.R0;
            r2 = 0;
            r0 = r1 - r2;
            ctx.N = (int)r0 < 0;
            ctx.Z = r0 == 0;
            ctx.C = r1 >= r2;
            ctx.V = (int)((r1 ^ r2) & (r1 ^ r0)) < 0;
            // A nonzero output ends the tick with the result unchanged.
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020D6D52, true);
            }
            else
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020D6D40, 1, true);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020D6E54, true);
                goto L107;
            }
        L90:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020D6D40, 7, true) + CPUTiming.FetchCycles(0x020D6D60, 5, true);
            // When both calls leave the output at 0, the counter at +174 is incremented. For
            // example, 59 becomes 60, and the tick only counts. 60 becomes 61, which runs the
            // clears below.
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 + 174;
            ctx.R0 = LibRecomp.ARM9.Loads.Halfword(ctx.R0);
            ctx.R1 = ctx.R0 + 1;
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 + 174;
            Memory.Write16(ctx.R0, (ushort)ctx.R1);
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 + 174;
            ctx.R0 = LibRecomp.ARM9.Loads.Halfword(ctx.R0);
            r1 = ctx.R0;
            r2 = 0x0000003C;
            r0 = r1 - r2;
            ctx.N = (int)r0 < 0;
            ctx.Z = r0 == 0;
            ctx.C = r1 >= r2;
            ctx.V = (int)((r1 ^ r2) & (r1 ^ r0)) < 0;
            // The counter must exceed 60 before the clears below run.
            if (!ctx.C || ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020D6E54, true);
                goto L107;
            }
            // The counter and byte +187 are reset. Then 200 bytes are cleared at +460, 408 at +660
            // and 408 at +1068. Since 460 + 200 = 660 and 660 + 408 = 1068, the clears cover +460
            // to +1475 with no gap.
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020D6D60, 11, true) + CPUTiming.FetchCycles(0x020D6D80, 4, true);
            ctx.R0 = ctx.R4;
            ctx.R1 = 0;
            ctx.R0 = ctx.R0 + 174;
            Memory.Write16(ctx.R0, (ushort)ctx.R1);
            ctx.R0 = ctx.R4;
            ctx.R6 = 115;
            ctx.R0 = ctx.R0 + 187;
            Memory.Write8(ctx.R0, (byte)ctx.R1);
            ctx.R6 = ctx.R6 << 2;
            r1 = ctx.R4;
            r2 = ctx.R6;
            r0 = r1 + r2;
            ctx.C = r0 < r1;
            ctx.V = (int)((r1 ^ r0) & (r2 ^ r0)) < 0;
            ctx.R0 = r0;
            ctx.R1 = 0;
            ctx.R2 = 200;
            r0 = 200;
            ctx.N = (int)r0 < 0;
            ctx.Z = r0 == 0;
            // R5 = 200 is the length of the first clear. L91 adds 208 to it, giving 408, the
            // length used by the next two clears.
            ctx.R5 = r0;
            NTRModern.ARM9.Scheduler.Cycles += 2;
            ctx.R14 = 0x020D6D89;
            Recomp.PushActiveCall(0x020D6D88);
            Funcs.FUN_01FF98E8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D6D88)) return;
        L91:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020D6D80, 8, true);
            // R6 is still 460, so R0 = R4 + 460 + 200 = R4 + 660, which starts right after the
            // first cleared span.
            ctx.R0 = ctx.R6;
            ctx.R0 = ctx.R0 + 200;
            ctx.R5 = ctx.R5 + 208;
            ctx.R0 = ctx.R4 + ctx.R0;
            ctx.R1 = 0;
            r1 = ctx.R5;
            r2 = 0;
            r0 = r1 + r2;
            ctx.N = (int)r0 < 0;
            ctx.Z = r0 == 0;
            ctx.C = r0 < r1;
            ctx.V = (int)((r1 ^ r0) & (r2 ^ r0)) < 0;
            ctx.R2 = r0;
            NTRModern.ARM9.Scheduler.Cycles += 2;
            ctx.R14 = 0x020D6D99;
            Recomp.PushActiveCall(0x020D6D98);
            Funcs.FUN_01FF98E8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D6D98)) return;
        L92:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020D6D80, 4, true) + CPUTiming.FetchCycles(0x020D6DA0, 2, true);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020D6E64);
            // Since 1068 + 408 = 1476, this clear ends just before +1476, the second address
            // passed to FUN_0200E468 at L28.
            ctx.R0 = 1068;
            ctx.R1 = 0;
            ctx.R0 = ctx.R4 + ctx.R0;
            r1 = ctx.R5;
            r2 = 0;
            r0 = r1 + r2;
            ctx.N = (int)r0 < 0;
            ctx.Z = r0 == 0;
            ctx.C = r0 < r1;
            ctx.V = (int)((r1 ^ r0) & (r2 ^ r0)) < 0;
            ctx.R2 = r0;
            NTRModern.ARM9.Scheduler.Cycles += 2;
            ctx.R14 = 0x020D6DA5;
            Recomp.PushActiveCall(0x020D6DA4);
            Funcs.FUN_01FF98E8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D6DA4)) return;
        L93:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020D6DA0, 7, true);
            // Byte +184 is copied to byte +456 (460 − 4), and the next state is 17.
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 + 184;
            ctx.R1 = Memory.Read8(ctx.R0);
            r1 = ctx.R6;
            r2 = 4;
            r0 = r1 - r2;
            ctx.C = r1 >= r2;
            ctx.V = (int)((r1 ^ r2) & (r1 ^ r0)) < 0;
            ctx.R0 = r0;
            Memory.Write8(ctx.R4 + ctx.R0, (byte)ctx.R1);
            r0 = 17;
            ctx.N = (int)r0 < 0;
            ctx.Z = r0 == 0;
            ctx.R0 = r0;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020D6E52, true);
            goto L106;
        L94:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020D6DA0, 3, true);
            // The L94 handler passes the object to FUN_020D60AC in R0, then reports 4 through the
            // shared store at L14.
            r1 = ctx.R4;
            r2 = 0;
            r0 = r1 + r2;
            ctx.N = (int)r0 < 0;
            ctx.Z = r0 == 0;
            ctx.C = r0 < r1;
            ctx.V = (int)((r1 ^ r0) & (r2 ^ r0)) < 0;
            ctx.R0 = r0;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020D60AC, true);
            ctx.R14 = 0x020D6DB9;
            Recomp.PushActiveCall(0x020D6DB8);
            Funcs.FUN_020D60AC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D6DB8)) return;
        L95:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020D6DA0, 2, true);
            // Reports 4 through L14, and the state stays as it was.
            r0 = 4;
            ctx.N = (int)r0 < 0;
            ctx.Z = r0 == 0;
            ctx.R0 = r0;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020D694A, true);
            goto L14;
        L96:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020D6DA0, 2, true) + CPUTiming.FetchCycles(0x020D6DC0, 5, true);
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 + 172;
            ctx.R0 = LibRecomp.ARM9.Loads.Halfword(ctx.R0);
            // This extracts bits 10 to 13 of the flags halfword. For example, 0x1400 << 18 =
            // 0x50000000, and >> 28 gives 5. Only a field value of 5 runs the release below.
            ctx.R0 = ctx.R0 << 18;
            ctx.R0 = ctx.R0 >> 28;
            r1 = ctx.R0;
            r2 = 5;
            r0 = r1 - r2;
            ctx.N = (int)r0 < 0;
            ctx.Z = r0 == 0;
            ctx.C = r1 >= r2;
            ctx.V = (int)((r1 ^ r2) & (r1 ^ r0)) < 0;
            if (!ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020D6E54, true);
                goto L107;
            }
            // Each of the words at +208, +204, +196 and +200 is released only when nonzero, and it
            // is zeroed after the release. +208 gets R5, which is 0 here.
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020D6DC0, 5, true);
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 + 208;
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0);
            r1 = ctx.R0;
            r2 = 0;
            r0 = r1 - r2;
            ctx.N = (int)r0 < 0;
            ctx.Z = r0 == 0;
            ctx.C = r1 >= r2;
            ctx.V = (int)((r1 ^ r2) & (r1 ^ r0)) < 0;
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020D6DDE, true);
                goto L98;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020D6DC0, 2, true);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02026CE8, true);
            ctx.R14 = 0x020D6DD9;
            Recomp.PushActiveCall(0x020D6DD8);
            Funcs.FUN_02026CE8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D6DD8)) return;
        L97:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020D6DC0, 3, true);
            // +208 is zeroed with R5's 0, so a later teardown finds it 0 and skips that release.
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 + 208;
            Memory.Write32(ctx.R0, ctx.R5);
        L98:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020D6DC0, 1, true) + CPUTiming.FetchCycles(0x020D6DE0, 4, true);
            // The word at +204 is tested next. When it is 0, both the call and the zeroing are
            // skipped, and control goes on to +196.
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 + 204;
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0);
            r1 = ctx.R0;
            r2 = 0;
            r0 = r1 - r2;
            ctx.N = (int)r0 < 0;
            ctx.Z = r0 == 0;
            ctx.C = r1 >= r2;
            ctx.V = (int)((r1 ^ r2) & (r1 ^ r0)) < 0;
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020D6DF8, true);
                goto L100;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020D6DE0, 1, true);
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020D6DF0, true);
            }
            else
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020D6DE0, 3, true);
                // The object at +204 holds a table pointer in its first word. The function in the
                // table's second slot is called with R0 = the object.
                ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R0);
                ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R1 + 4);
                target = ctx.R1;
                ctx.R14 = 0x020D6DF1;
                // This indirect call is not bracketed by PushActiveCall, unlike the direct calls.
                // LookupFunc gives the callable for the target address, and bit 0 of that address
                // chooses the Thumb flag for the cycle charge.
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
                ctx.R14 = 0x020D6DF1;
                Recomp.LookupFunc(target)(ctx);
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D6DF0)) return;
            }
        L99:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020D6DE0, 4, true);
            // +204 is zeroed only after the call through its table returns, so the called function
            // still finds the object pointer in the field.
            ctx.R0 = ctx.R4;
            ctx.R1 = 0;
            ctx.R0 = ctx.R0 + 204;
            Memory.Write32(ctx.R0, ctx.R1);
        L100:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020D6DE0, 4, true) + CPUTiming.FetchCycles(0x020D6E00, 1, true);
            // When the word at +196 is nonzero, it is passed in R0 to FUN_0205799C and then zeroed
            // at L101.
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 + 196;
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0);
            r1 = ctx.R0;
            r2 = 0;
            r0 = r1 - r2;
            ctx.N = (int)r0 < 0;
            ctx.Z = r0 == 0;
            ctx.C = r1 >= r2;
            ctx.V = (int)((r1 ^ r2) & (r1 ^ r0)) < 0;
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020D6E0E, true);
                goto L102;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020D6E00, 2, true);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0205799C, true);
            ctx.R14 = 0x020D6E07;
            Recomp.PushActiveCall(0x020D6E06);
            Funcs.FUN_0205799C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D6E06)) return;
        L101:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020D6E00, 4, true);
            ctx.R0 = ctx.R4;
            ctx.R1 = 0;
            ctx.R0 = ctx.R0 + 196;
            Memory.Write32(ctx.R0, ctx.R1);
        L102:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020D6E00, 5, true);
            // +200, the table pointer used by the sweep at L10, is passed to FUN_02026CE8 and then
            // zeroed. L41 and L42 take the same pair of steps.
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 + 200;
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0);
            r1 = ctx.R0;
            r2 = 0;
            r0 = r1 - r2;
            ctx.N = (int)r0 < 0;
            ctx.Z = r0 == 0;
            ctx.C = r1 >= r2;
            ctx.V = (int)((r1 ^ r2) & (r1 ^ r0)) < 0;
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020D6E24, true);
                goto L104;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020D6E00, 2, true);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02026CE8, true);
            ctx.R14 = 0x020D6E1D;
            Recomp.PushActiveCall(0x020D6E1C);
            Funcs.FUN_02026CE8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D6E1C)) return;
        L103:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020D6E00, 2, true) + CPUTiming.FetchCycles(0x020D6E20, 2, true);
            ctx.R0 = ctx.R4;
            ctx.R1 = 0;
            ctx.R0 = ctx.R0 + 200;
            Memory.Write32(ctx.R0, ctx.R1);
        L104:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020D6E20, 5, true);
            // 99 << 4 = 1584. When that word is nonzero, 5 is written to +1580 (1584 − 4). The
            // function pointer at +12 is then called with R0 = the word at +16.
            ctx.R0 = 99;
            ctx.R0 = ctx.R0 << 4;
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R4 + ctx.R0);
            r0 = ctx.R1;
            ctx.Z = r0 == 0;
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020D6E3A, true);
            }
            else
            {
                // The 5 in +1580 is there while the callback runs. L107 later replaces it with the
                // result.
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020D6E20, 6, true);
                ctx.R1 = 5;
                // R0 still holds 1584 from the load above, so subtracting 4 addresses +1580.
                r1 = ctx.R0;
                r2 = 4;
                r0 = r1 - r2;
                ctx.N = (int)r0 < 0;
                ctx.Z = r0 == 0;
                ctx.C = r1 >= r2;
                ctx.V = (int)((r1 ^ r2) & (r1 ^ r0)) < 0;
                ctx.R0 = r0;
                Memory.Write32(ctx.R4 + ctx.R0, ctx.R1);
                // The callback receives the word at +16 in R0. Its address is the word at +12,
                // whose bit 0 chooses Thumb for the cycle charge.
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 16);
                ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 12);
                target = ctx.R1;
                ctx.R14 = 0x020D6E3B;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
                ctx.R14 = 0x020D6E3B;
                Recomp.LookupFunc(target)(ctx);
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D6E3A)) return;
            }
        L105:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020D6E20, 3, true) + CPUTiming.FetchCycles(0x020D6E40, 9, true);
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 + 172;
            ctx.R1 = LibRecomp.ARM9.Loads.Halfword(ctx.R0);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020D6E68);
            // This constant clears bits 10 to 13, and 7 << 10 = 0x1C00 sets the field to 7. For
            // example, 5 becomes 7, so this teardown cannot repeat until something sets 5 again.
            // The state becomes 0.
            ctx.R0 = 4294951935;
            // For example, flags 0x1442 have field 5. After the AND they become 0x0042, and after
            // the OR 0x1C42. Bits 1 and 6 survive both steps.
            ctx.R1 = ctx.R1 & ctx.R0;
            ctx.R0 = 7;
            ctx.R0 = ctx.R0 << 10;
            ctx.R1 = ctx.R1 | ctx.R0;
            ctx.R0 = ctx.R4;
            r1 = ctx.R0;
            r2 = 0x000000AC;
            r0 = r1 + r2;
            ctx.C = r0 < r1;
            ctx.V = (int)((r1 ^ r0) & (r2 ^ r0)) < 0;
            ctx.R0 = r0;
            Memory.Write16(ctx.R0, (ushort)ctx.R1);
            r0 = 0;
            ctx.N = (int)r0 < 0;
            ctx.Z = r0 == 0;
            ctx.R0 = r0;
        L106:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020D6E40, 1, true);
            // Handlers reach L106 with the next state in R0.
            Memory.Write32(ctx.R4 + 4, ctx.R0);
        L107:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020D6E40, 3, true);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020D6E6C);
            ctx.R1 = 1580;
            // Copies the tick's result from sp+8 to +1580.
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 8);
            Memory.Write32(ctx.R4 + ctx.R1, ctx.R0);
        L108:
            NTRModern.ARM9.Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020D6E40, 2, true);
            // Drops the 48 bytes of locals before popping the registers pushed on entry.
            ctx.R13 = ctx.R13 + 48;
            popBase = ctx.R13;
            // The pops read the same slots the prologue wrote. R14 is not restored here; its slot
            // becomes popTarget, which decides where control goes.
            ctx.R3 = Memory.Read32(popBase);
            ctx.R4 = Memory.Read32(popBase + 4);
            ctx.R5 = Memory.Read32(popBase + 8);
            ctx.R6 = Memory.Read32(popBase + 12);
            ctx.R7 = Memory.Read32(popBase + 16);
            popTarget = Memory.Read32(popBase + 20);
            // Sequential loads get the same discount as the stores on entry.
            NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(popBase, 6, false);
            ctx.R13 = popBase + 24;
            // The branch to the popped address is charged before the code decides whether it is a
            // normal return, a label in this function or an outside jump.
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(popTarget, (popTarget & 1) != 0);
            // The normal exit: the popped link value matches the R14 seen on entry, compared with
            // bit 0 cleared on both sides.
            if ((popTarget & 0xFFFFFFFEu) == returnAddress) goto L110;
            // A popped address that lands inside this function continues at the matching label
            // instead of returning.
            switch (popTarget & 0xFFFFFFFEu)
            {
            case 0x020D684Eu:
                goto L1;
            case 0x020D6856u:
                goto L2;
            case 0x020D6888u:
                goto L3;
            case 0x020D688Eu:
                goto L4;
            case 0x020D68A8u:
                goto L6;
            case 0x020D68E0u:
                goto L9;
            case 0x020D6904u:
                goto L10;
            case 0x020D6920u:
                goto L11;
            case 0x020D692Au:
                goto L12;
            case 0x020D6948u:
                goto L13;
            case 0x020D694Au:
                goto L14;
            case 0x020D694Eu:
                goto L15;
            case 0x020D6956u:
                goto L17;
            case 0x020D6958u:
                goto L18;
            case 0x020D696Au:
                goto L19;
            case 0x020D6974u:
                goto L20;
            case 0x020D697Eu:
                goto L21;
            case 0x020D6980u:
                goto L22;
            case 0x020D6982u:
                goto L23;
            case 0x020D69A2u:
                goto L25;
            case 0x020D69B2u:
                goto L27;
            case 0x020D6A14u:
                goto L30;
            case 0x020D6A20u:
                goto L32;
            case 0x020D6A24u:
                goto L33;
            case 0x020D6A2Au:
                goto L35;
            case 0x020D6A52u:
                goto L36;
            case 0x020D6A5Cu:
                goto L37;
            case 0x020D6A62u:
                goto L38;
            case 0x020D6A7Cu:
                goto L39;
            case 0x020D6A8Cu:
                goto L41;
            case 0x020D6AC0u:
                goto L45;
            case 0x020D6AE2u:
                goto L46;
            case 0x020D6AECu:
                goto L47;
            case 0x020D6B34u:
                goto L51;
            case 0x020D6B64u:
                goto L52;
            case 0x020D6B6Eu:
                goto L53;
            case 0x020D6B74u:
                goto L54;
            case 0x020D6B78u:
                goto L55;
            case 0x020D6B86u:
                goto L56;
            case 0x020D6B92u:
                goto L57;
            case 0x020D6BA2u:
                goto L58;
            case 0x020D6BA4u:
                goto L59;
            case 0x020D6BA6u:
                goto L60;
            case 0x020D6BAEu:
                goto L61;
            case 0x020D6BE0u:
                goto L64;
            case 0x020D6C16u:
                goto L65;
            case 0x020D6C22u:
                goto L66;
            case 0x020D6C28u:
                goto L67;
            case 0x020D6C44u:
                goto L68;
            case 0x020D6C4Eu:
                goto L69;
            case 0x020D6C50u:
                goto L70;
            case 0x020D6C96u:
                goto L76;
            case 0x020D6CBAu:
                goto L77;
            case 0x020D6CD0u:
                goto L78;
            case 0x020D6CECu:
                goto L80;
            case 0x020D6D06u:
                goto L82;
            case 0x020D6D22u:
                goto L83;
            case 0x020D6D24u:
                goto L84;
            case 0x020D6D30u:
                goto L86;
            case 0x020D6D40u:
                goto L88;
            case 0x020D6D4Au:
                goto L89;
            case 0x020D6D52u:
                goto L90;
            case 0x020D6DB2u:
                goto L94;
            case 0x020D6DBCu:
                goto L96;
            case 0x020D6DDEu:
                goto L98;
            case 0x020D6DF0u:
                goto L99;
            case 0x020D6DF8u:
                goto L100;
            case 0x020D6E0Eu:
                goto L102;
            case 0x020D6E24u:
                goto L104;
            case 0x020D6E3Au:
                goto L105;
            case 0x020D6E52u:
                goto L106;
            case 0x020D6E54u:
                goto L107;
            case 0x020D6E5Au:
                goto L108;
            }
        L109:
            if ((popTarget & 0xFFFFFFFEu) - 0x020D6832u < 1598u) throw Recomp.JumpError("FUN_020D6830", 0x020D6E5C, popTarget);
            // Any other address leaves the function. The jump runs there, and TailJump then
            // returns to this function's own caller through returnAddress.
            uint savedLinkRegister = ctx.R14;
            Recomp.IndirectJump(ctx, popTarget);
            Recomp.TailJump(ctx, savedLinkRegister, returnAddress);
        L110:
            ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | (popTarget & 1u) << 5, 255);
        }
    }
}
