/*
 * Searches a table of 4-byte entries for the key byte stored 40 bytes into the structure that R0
 * points to. When an entry matches, its 16-bit id is placed in one of three 28-byte slots. A slot
 * that already holds the id is reused; otherwise the first empty slot or the occupied slot with
 * the highest counter is taken, and a chain of helper calls fills it. All state lives in the
 * shared `ctx` registers, in emulated memory and in `Scheduler.Cycles`, which every block charges
 * for its fetches, reads and jumps. Execution can re-enter at any labelled block through a pending
 * resume. Every path that runs to completion leaves through the pop at `L_0205271A`, which routes
 * on the popped return address.
 */
namespace RecompiledFuncs.ARM9 {
    public static partial class Funcs {
        public static partial class Original {
            /// <summary>
            /// Takes its input in `ctx`: R0 holds the structure pointer, R13 the stack pointer and
            /// R14 the return address, whose bit 0 picks the instruction set on return. The pop
            /// restores R2-R7 as they were pushed. R1 comes back as whatever stack slot 0 holds by
            /// then.
            /// </summary>
            public static void FUN_020525E0(LibRecomp.RecompContext ctx) {
                LibRecomp.ARM9.Recomp.NoteEntry(33891808u);
                // Holds the caller's return address with bit 0 cleared. The exit compares it with
                // the popped address to tell a plain return from any other jump.
                uint entryBit = ctx.R14 & ~1u;
                // Each check tries one interior address in turn. When a resume is pending and
                // `TakePendingResume` accepts that address, control enters the matching label
                // directly and skips the prologue and every block before it.
                if (LibRecomp.ARM9.Recomp.HasPendingResume && LibRecomp.ARM9.Recomp.TakePendingResume(33891822u)) {
                    goto L_02052632;
                }
                if (LibRecomp.ARM9.Recomp.HasPendingResume && LibRecomp.ARM9.Recomp.TakePendingResume(33891836u)) {
                    goto L_0205263C;
                }
                if (LibRecomp.ARM9.Recomp.HasPendingResume && LibRecomp.ARM9.Recomp.TakePendingResume(33891850u)) {
                    goto L_02052652;
                }
                if (LibRecomp.ARM9.Recomp.HasPendingResume && LibRecomp.ARM9.Recomp.TakePendingResume(33891852u)) {
                    goto L_02052654;
                }
                if (LibRecomp.ARM9.Recomp.HasPendingResume && LibRecomp.ARM9.Recomp.TakePendingResume(33891856u)) {
                    goto L_02052658;
                }
                if (LibRecomp.ARM9.Recomp.HasPendingResume && LibRecomp.ARM9.Recomp.TakePendingResume(33891876u)) {
                    goto L_0205266C;
                }
                if (LibRecomp.ARM9.Recomp.HasPendingResume && LibRecomp.ARM9.Recomp.TakePendingResume(33891898u)) {
                    goto L_02052682;
                }
                if (LibRecomp.ARM9.Recomp.HasPendingResume && LibRecomp.ARM9.Recomp.TakePendingResume(33891900u)) {
                    goto L_02052684;
                }
                if (LibRecomp.ARM9.Recomp.HasPendingResume && LibRecomp.ARM9.Recomp.TakePendingResume(33891920u)) {
                    goto L_02052698;
                }
                if (LibRecomp.ARM9.Recomp.HasPendingResume && LibRecomp.ARM9.Recomp.TakePendingResume(33891946u)) {
                    goto L_020526B2;
                }
                if (LibRecomp.ARM9.Recomp.HasPendingResume && LibRecomp.ARM9.Recomp.TakePendingResume(33891956u)) {
                    goto L_020526B4;
                }
                if (LibRecomp.ARM9.Recomp.HasPendingResume && LibRecomp.ARM9.Recomp.TakePendingResume(33891962u)) {
                    goto L_020526BA;
                }
                if (LibRecomp.ARM9.Recomp.HasPendingResume && LibRecomp.ARM9.Recomp.TakePendingResume(33891986u)) {
                    goto L_020526D2;
                }
                if (LibRecomp.ARM9.Recomp.HasPendingResume && LibRecomp.ARM9.Recomp.TakePendingResume(33892000u)) {
                    goto L_020526E0;
                }
                if (LibRecomp.ARM9.Recomp.HasPendingResume && LibRecomp.ARM9.Recomp.TakePendingResume(33892014u)) {
                    goto L_020526EE;
                }
                if (LibRecomp.ARM9.Recomp.HasPendingResume && LibRecomp.ARM9.Recomp.TakePendingResume(33892020u)) {
                    goto L_020526F4;
                }
                if (LibRecomp.ARM9.Recomp.HasPendingResume && LibRecomp.ARM9.Recomp.TakePendingResume(33892034u)) {
                    goto L_02052702;
                }
                if (LibRecomp.ARM9.Recomp.HasPendingResume && LibRecomp.ARM9.Recomp.TakePendingResume(33892044u)) {
                    goto L_0205270C;
                }
                if (LibRecomp.ARM9.Recomp.HasPendingResume && LibRecomp.ARM9.Recomp.TakePendingResume(33892060u)) {
                    goto L_02052714;
                }
                if (LibRecomp.ARM9.Recomp.HasPendingResume && LibRecomp.ARM9.Recomp.TakePendingResume(33892068u)) {
                    goto L_02052718;
                }
                if (LibRecomp.ARM9.Recomp.HasPendingResume && LibRecomp.ARM9.Recomp.TakePendingResume(33892080u)) {
                    goto L_0205271A;
                }
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33891808u, 6, true);
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 33891808u);
                // Events are serviced only at block starts that call `NoteBlock`, and only once
                // the running cycle count has reached `NextEvent`.
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) {
                    LibRecomp.ARM9.Recomp.HandleEvents(ctx, 33891808u);
                }
                // Pushes R1-R7 and R14 as eight words below the old stack pointer, lowest register
                // at the lowest address, mirroring the pop at `L_0205271A`. R13 is lowered only
                // after all eight writes. `SequentialSaving` takes back cycles for the burst.
                uint _r13 = ctx.R13;
                uint _r13_1 = _r13 - 32u;
                NTRModern.ARM9.Memory.Write32(_r13_1, ctx.R1);
                NTRModern.ARM9.Memory.Write32(_r13_1 + 4u, ctx.R2);
                NTRModern.ARM9.Memory.Write32(_r13_1 + 8u, ctx.R3);
                NTRModern.ARM9.Memory.Write32(_r13_1 + 12u, ctx.R4);
                NTRModern.ARM9.Memory.Write32(_r13_1 + 16u, ctx.R5);
                NTRModern.ARM9.Memory.Write32(_r13_1 + 20u, ctx.R6);
                NTRModern.ARM9.Memory.Write32(_r13_1 + 24u, ctx.R7);
                NTRModern.ARM9.Memory.Write32(_r13_1 + 28u, ctx.R14);
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(_r13_1, 8, true);
                ctx.R13 = _r13 - 32u;
                // Stores the structure pointer in slot 0, over the saved R1, so the final pop
                // loads it into R1. Slot 4 (saved R2) is reused below as the chosen-slot index.
                NTRModern.ARM9.Memory.Write32(ctx.R13, ctx.R0);
                // The key is the byte at offset 40. A zero key branches straight to the pop, so
                // nothing is searched or written.
                ctx.R0 = ctx.R0 + 40u;
                ctx.R2 = NTRModern.ARM9.Memory.Read8(ctx.R0);
                uint _rs = ctx.R2;
                uint _ro = 0u;
                uint _result = _rs - _ro;
                // These are the flags of comparing R2 with zero. Only Z decides the branch that
                // follows.
                ctx.N = (int)_result < 0;
                ctx.Z = _result == 0;
                ctx.C = _rs >= _ro;
                ctx.V = (int)((_rs ^ _ro) & (_rs ^ _result)) < 0;
                if (ctx.Z) {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33891808u, 1, true);
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33892080u, true);
                    // beq L_0205271A
                    goto L_0205271A;
                }
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33891822u, true);
L_02052632:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33891808u, 7, true);
                // Each `ReadWordCycles` charge pairs with the constant assigned right after it:
                // the cost of a word read at that address is billed, and the value is used
                // directly.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33892084u);
                // R1 becomes an entry count read from offset 52 of this base. R4 starts at all
                // ones, meaning "no match yet", and R0 is the index.
                ctx.R1 = 34590188u;
                // mov r4, #0
                ctx.R4 = 0u;
                // mvn r4, r4
                ctx.R4 = ~ctx.R4;
                // mov r0, #0
                ctx.R0 = 0u;
                // ldr r1, [r1, #52]
                ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R1 + 52u);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33892088u);
                // Base of the searched table. Entry i sits at R5 + 4*i, with the key byte at +2
                // and the 16-bit id at +0.
                ctx.R5 = 34592608u;
                // Entering at the loop test means a count of zero or less never reads the table.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33891852u, true);
                goto L_02052654;
L_0205263C:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33891808u, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33891840u, 3, true);
                // L_0205263C: lsl r3, r0, #2
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 33891836u);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) {
                    LibRecomp.ARM9.Recomp.HandleEvents(ctx, 33891836u);
                }
                // Example: i = 3 reads its key byte from R5 + 14.
                ctx.R3 = ctx.R0 << 2;
                // add r6, r5, r3
                ctx.R6 = ctx.R5 + ctx.R3;
                // ldrb r3, [r6, #2]
                ctx.R3 = NTRModern.ARM9.Memory.Read8(ctx.R6 + 2u);
                // cmp r2, r3
                _rs = ctx.R2;
                _ro = ctx.R3;
                _result = _rs - _ro;
                ctx.Z = _result == 0;
                // On a match, the id halfword is loaded zero-extended into R4 and the search stops
                // at the first hit, so later duplicates are ignored.
                if (ctx.Z) {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33891840u, 2, true);
                    // ldrh r4, [r6, #0]
                    ctx.R4 = LibRecomp.ARM9.Loads.Halfword(ctx.R6);
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33891856u, true);
                    // beq L_02052658
                    goto L_02052658;
                }
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33891850u, true);
L_02052652:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33891840u, 1, true);
                // add r0, r0, #1
                ctx.R0 = ctx.R0 + 1u;
L_02052654:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33891840u, 2, true);
                // L_02052654: cmp r0, r1
                _rs = ctx.R0;
                _ro = ctx.R1;
                _result = _rs - _ro;
                ctx.N = (int)_result < 0;
                ctx.V = (int)((_rs ^ _ro) & (_rs ^ _result)) < 0;
                // This is a signed less-than test (N != V), so a negative count stops the search
                // as well.
                if (ctx.N != ctx.V) {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33891836u, true);
                    // blt L_0205263C
                    goto L_0205263C;
                }
L_02052658:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33891840u, 4, true);
                // L_02052658: mov r0, #0
                ctx.R0 = 0u;
                // mvn r0, r0
                ctx.R0 = ~ctx.R0;
                // cmp r4, r0
                _rs = ctx.R4;
                _ro = ctx.R0;
                _result = _rs - _ro;
                ctx.N = (int)_result < 0;
                ctx.Z = _result == 0;
                ctx.C = _rs >= _ro;
                ctx.V = (int)((_rs ^ _ro) & (_rs ^ _result)) < 0;
                if (ctx.Z) {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33892080u, true);
                    // beq L_0205271A
                    goto L_0205271A;
                }
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33891840u, 4, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33891872u, 2, true);
                // lsl r0, r4, #16
                ctx.R0 = ctx.R4 << 16;
                // mov r6, #0
                ctx.R6 = 0u;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33892092u);
                ctx.R2 = 35253564u;
                // lsr r1, r0, #16
                ctx.R1 = ctx.R0 >> 16;
                // mov r7, #28
                ctx.R7 = 28u;
                // The slot loop is entered at its test with R6 = 0.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33891900u, true);
                goto L_02052684;
L_0205266C:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33891872u, 6, true);
                // L_0205266C: mov r5, r6
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 33891876u);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) {
                    LibRecomp.ARM9.Recomp.HandleEvents(ctx, 33891876u);
                }
                ctx.R5 = ctx.R6;
                // R5 is the slot's byte offset. Example: slot 2 gives 56.
                uint _mul = ctx.R7 * ctx.R5;
                ctx.R5 = _mul;
                // ldrh r0, [r2, r5]
                ctx.R0 = LibRecomp.ARM9.Loads.Halfword(ctx.R2 + ctx.R5);
                // add r3, r2, r5
                ctx.R3 = ctx.R2 + ctx.R5;
                // cmp r1, r0
                _rs = ctx.R1;
                _ro = ctx.R0;
                _result = _rs - _ro;
                ctx.Z = _result == 0;
                // The id is already in a slot. Its counter at +2 is cleared (the constant is the
                // slot base plus 2), and control jumps to the shared tail with R1 = slot + 4,
                // skipping the replacement path and its helper calls.
                if (ctx.Z) {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33891872u, 5, true);
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33892096u);
                    ctx.R0 = 35253566u;
                    // mov r1, #0
                    ctx.R1 = 0u;
                    // strh r1, [r0, r5]
                    NTRModern.ARM9.Memory.Write16(ctx.R0 + ctx.R5, (ushort)ctx.R1);
                    // add r1, r3, #4
                    ctx.R1 = ctx.R3 + 4u;
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33892060u, true);
                    // beq L_02052714
                    goto L_02052714;
                }
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33891898u, true);
L_02052682:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33891872u, 1, true);
                // add r6, r6, #1
                ctx.R6 = ctx.R6 + 1u;
L_02052684:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33891872u, 2, true);
                // L_02052684: cmp r6, #3
                _rs = ctx.R6;
                _ro = 3u;
                _result = _rs - _ro;
                ctx.N = (int)_result < 0;
                ctx.V = (int)((_rs ^ _ro) & (_rs ^ _result)) < 0;
                // All three slots are checked before falling through to replacement.
                if (ctx.N != ctx.V) {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33891876u, true);
                    // blt L_0205266C
                    goto L_0205266C;
                }
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33891904u, 8, true);
                // mov r3, #0
                ctx.R3 = 0u;
                // mvn r3, r3
                ctx.R3 = ~ctx.R3;
                // lsr r0, r3, #17
                ctx.R0 = ctx.R3 >> 17;
                NTRModern.ARM9.Memory.Write32(ctx.R13 + 4u, ctx.R3);
                // mov r2, #0
                ctx.R2 = 0u;
                ctx.R12 = ctx.R0;
                ctx.R7 = ctx.R0;
                ctx.R6 = ctx.R3 >> 16;
L_02052698:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33891904u, 8, true);
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 33891920u);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) {
                    LibRecomp.ARM9.Recomp.HandleEvents(ctx, 33891920u);
                }
                // mov r0, #28
                ctx.R0 = 28u;
                // mov r1, r2
                ctx.R1 = ctx.R2;
                uint _mul_1 = ctx.R0 * ctx.R1;
                ctx.R1 = _mul_1;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33892092u);
                ctx.R0 = 35253564u;
                // add r5, r0, r1
                ctx.R5 = ctx.R0 + ctx.R1;
                // ldrh r0, [r0, r1]
                ctx.R0 = LibRecomp.ARM9.Loads.Halfword(ctx.R0 + ctx.R1);
                // cmp r0, r6
                _rs = ctx.R0;
                _ro = ctx.R6;
                _result = _rs - _ro;
                ctx.Z = _result == 0;
                // An id other than 0xFFFF marks an occupied slot, which is scored by its counter.
                if (!ctx.Z) {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33891946u, true);
                    // bne L_020526B2
                    goto L_020526B2;
                }
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33891936u, 2, true);
                // cmp r3, r7
                _rs = ctx.R3;
                _ro = ctx.R7;
                _result = _rs - _ro;
                ctx.N = (int)_result < 0;
                ctx.V = (int)((_rs ^ _ro) & (_rs ^ _result)) < 0;
                // An empty slot is picked with score 0x7FFF only while the best so far is below
                // that value (signed). Of several empty slots the first therefore wins, and an
                // occupied slot whose counter exceeds 0x7FFF can still outrank it later.
                if (ctx.N == ctx.V) {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33891962u, true);
                    goto L_020526BA;
                }
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33891936u, 3, true);
                // Records the empty slot's index and raises the best score to 0x7FFF. Empty slots
                // skip the counter increment.
                NTRModern.ARM9.Memory.Write32(ctx.R13 + 4u, ctx.R2);
                ctx.R3 = ctx.R12;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33891962u, true);
                goto L_020526BA;
// For an occupied slot, the counter at +2 becomes the new best only when it is strictly greater
// (signed), so ties keep the earlier slot. Example: counters 5, 9, 9 pick slot 1.
L_020526B2:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33891936u, 3, true);
                // L_020526B2: ldrh r0, [r5, #2]
                ctx.R0 = LibRecomp.ARM9.Loads.Halfword(ctx.R5 + 2u);
                // cmp r3, r0
                _rs = ctx.R3;
                _ro = ctx.R0;
                _result = _rs - _ro;
                ctx.N = (int)_result < 0;
                ctx.V = (int)((_rs ^ _ro) & (_rs ^ _result)) < 0;
                if (ctx.N == ctx.V) {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33891956u, true);
                    // bge L_020526B4
                    goto L_020526B4;
                }
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33891936u, 2, true);
                NTRModern.ARM9.Memory.Write32(ctx.R13 + 4u, ctx.R2);
                ctx.R3 = ctx.R0;
// Every occupied slot's counter rises by one after the comparison, picked or not. The 16-bit store
// wraps 0xFFFF to 0.
L_020526B4:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33891936u, 3, true);
                // L_020526B4: ldrh r0, [r5, #2]
                ctx.R0 = LibRecomp.ARM9.Loads.Halfword(ctx.R5 + 2u);
                // add r0, r0, #1
                ctx.R0 = ctx.R0 + 1u;
                NTRModern.ARM9.Memory.Write16(ctx.R5 + 2u, (ushort)ctx.R0);
// Advances to the next slot until all three are done.
L_020526BA:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33891936u, 3, true);
                // add r2, r2, #1
                ctx.R2 = ctx.R2 + 1u;
                // cmp r2, #3
                _rs = ctx.R2;
                _ro = 3u;
                _result = _rs - _ro;
                ctx.N = (int)_result < 0;
                ctx.V = (int)((_rs ^ _ro) & (_rs ^ _result)) < 0;
                if (ctx.N != ctx.V) {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33891920u, true);
                    // blt L_02052698
                    goto L_02052698;
                }
                // Every counter is at least 0 and an empty slot scores 0x7FFF, so slot 0 always
                // beats the initial -1. [sp+4] therefore always ends up holding a valid index.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33891968u, 9, true);
                // ldr r0, [r13, #4]
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 4u);
                // mov r1, #28
                ctx.R1 = 28u;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33892100u);
                ctx.R7 = 35253652u;
                // R5 becomes the chosen slot's address. Example: index 2 gives slot base + 56. R0
                // is set to the constant in R7 for the call.
                uint _mul_2 = ctx.R0 * ctx.R1;
                ctx.R1 = _mul_2;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33892092u);
                ctx.R6 = 35253564u;
                ctx.R0 = ctx.R7;
                _rs = ctx.R6;
                _ro = ctx.R1;
                _result = _rs + _ro;
                ctx.N = (int)_result < 0;
                ctx.Z = _result == 0;
                ctx.C = _result < _rs;
                ctx.V = (int)((_rs ^ _result) & (_ro ^ _result)) < 0;
                ctx.R5 = _result;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33742984u, true);
                // bl 0x0202e088
                ctx.R14 = 33891987u;
                LibRecomp.ARM9.Recomp.PushActiveCall(33891986u);
                global::RecompiledFuncs.ARM9.Funcs.FUN_0202E088(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                // If an unwind is in progress and `TryResumeAt` does not accept this call site,
                // the function returns at once and skips the pop.
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33891986u)) {
                    return;
                }
L_020526D2:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33891968u, 2, true);
                // L_020526D2: cmp r0, #0
                uint _rs_1 = ctx.R0;
                ctx.Z = _rs_1 == 0u;
                // A non-zero result skips the next call. On zero, `FUN_0202D894` gets R0 = R7, R1
                // = the word 84 bytes past the slot base (just past the three 28-byte slots) and
                // R2 = 0.
                if (!ctx.Z) {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33892000u, true);
                    // bne L_020526E0
                    goto L_020526E0;
                }
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33891968u, 5, true);
                // ldr r1, [r6, #84]
                ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R6 + 84u);
                // These adds of zero act as flag-setting moves. The flags they set are not read
                // before the call.
                uint _rs_2 = ctx.R7;
                uint _ro_1 = 0u;
                uint _result_1 = _rs_2 + _ro_1;
                ctx.C = _result_1 < _rs_2;
                ctx.V = (int)((_rs_2 ^ _result_1) & (_ro_1 ^ _result_1)) < 0;
                ctx.R0 = _result_1;
                uint _result_2 = 0u;
                ctx.N = (int)_result_2 < 0;
                ctx.Z = _result_2 == 0;
                ctx.R2 = _result_2;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33740948u, true);
                // bl 0x0202d894
                ctx.R14 = 33892001u;
                LibRecomp.ARM9.Recomp.PushActiveCall(33892000u);
                global::RecompiledFuncs.ARM9.Funcs.FUN_0202D894(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33892000u)) {
                    return;
                }
L_020526E0:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33892000u, 7, true);
                // L_020526E0: lsl r0, r4, #16
                ctx.R0 = ctx.R4 << 16;
                // lsr r6, r0, #16
                ctx.R6 = ctx.R0 >> 16;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33892100u);
                ctx.R7 = 35253652u;
                ctx.R1 = ctx.R6;
                uint _rs_3 = ctx.R7;
                uint _ro_2 = 0u;
                uint _result_3 = _rs_3 + _ro_2;
                ctx.N = (int)_result_3 < 0;
                ctx.Z = _result_3 == 0;
                ctx.C = _result_3 < _rs_3;
                ctx.V = (int)((_rs_3 ^ _result_3) & (_ro_2 ^ _result_3)) < 0;
                ctx.R0 = _result_3;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33743144u, true);
                // bl 0x0202e128
                ctx.R14 = 33892015u;
                LibRecomp.ARM9.Recomp.PushActiveCall(33892014u);
                global::RecompiledFuncs.ARM9.Funcs.FUN_0202E128(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33892014u)) {
                    return;
                }
L_020526EE:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33892000u, 3, true);
                // L_020526EE: add r0, r7, #0
                uint _rs_4 = ctx.R7;
                uint _ro_3 = 0u;
                uint _result_4 = _rs_4 + _ro_3;
                ctx.N = (int)_result_4 < 0;
                ctx.Z = _result_4 == 0;
                ctx.C = _result_4 < _rs_4;
                ctx.V = (int)((_rs_4 ^ _result_4) & (_ro_3 ^ _result_4)) < 0;
                ctx.R0 = _result_4;
                // `FUN_0202E0AC` is called with R0 = R7, and its R0 result feeds the calculation
                // below.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33743020u, true);
                // bl 0x0202e0ac
                ctx.R14 = 33892021u;
                LibRecomp.ARM9.Recomp.PushActiveCall(33892020u);
                global::RecompiledFuncs.ARM9.Funcs.FUN_0202E0AC(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33892020u)) {
                    return;
                }
L_020526F4:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33892000u, 6, true);
                // L_020526F4: sub r6, r0, r6
                ctx.R6 = ctx.R0 - ctx.R6;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33892084u);
                ctx.R0 = 34590188u;
                // ldr r1, [r0, #64]
                ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R0 + 64u);
                // ldr r0, [r0, #64]
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0 + 64u);
                // cmp r6, r0
                _rs = ctx.R6;
                _ro = ctx.R0;
                _result = _rs - _ro;
                ctx.N = (int)_result < 0;
                ctx.V = (int)((_rs ^ _ro) & (_rs ^ _result)) < 0;
                if (ctx.N != ctx.V) {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33892034u, true);
                    // blt L_02052702
                    goto L_02052702;
                }
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33892032u, 1, true);
                ctx.R6 = ctx.R1;
L_02052702:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33892032u, 5, true);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33892100u);
                ctx.R0 = 35253652u;
                // add r1, r5, #4
                ctx.R1 = ctx.R5 + 4u;
                // `FUN_0202E19C` receives R0 = the same constant, R1 = slot + 4 and R2 = R6 - 1.
                // Example: R6 = 50 passes 49.
                uint _rs_5 = ctx.R6;
                uint _ro_4 = 1u;
                uint _result_5 = _rs_5 - _ro_4;
                ctx.N = (int)_result_5 < 0;
                ctx.Z = _result_5 == 0;
                ctx.C = _rs_5 >= _ro_4;
                ctx.V = (int)((_rs_5 ^ _ro_4) & (_rs_5 ^ _result_5)) < 0;
                ctx.R2 = _result_5;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33743260u, true);
                // bl 0x0202e19c
                ctx.R14 = 33892045u;
                LibRecomp.ARM9.Recomp.PushActiveCall(33892044u);
                global::RecompiledFuncs.ARM9.Funcs.FUN_0202E19C(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33892044u)) {
                    return;
                }
L_0205270C:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33892032u, 8, true);
                // L_0205270C: mov r0, #1
                ctx.R0 = 1u;
                // bic r6, r0
                ctx.R6 = ctx.R6 & ~ctx.R0;
                // mov r1, #0
                ctx.R1 = 0u;
                // add r0, r5, r6
                ctx.R0 = ctx.R5 + ctx.R6;
                NTRModern.ARM9.Memory.Write16(ctx.R0 + 2u, (ushort)ctx.R1);
                NTRModern.ARM9.Memory.Write16(ctx.R5 + 2u, (ushort)ctx.R1);
                NTRModern.ARM9.Memory.Write16(ctx.R5, (ushort)ctx.R4);
                // add r1, r5, #4
                ctx.R1 = ctx.R5 + 4u;
L_02052714:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33892032u, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33892064u, 2, true);
                // L_02052714: ldr r0, [r13, #0]
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13);
                uint _rs_6 = ctx.R0;
                uint _ro_5 = 20u;
                uint _result_6 = _rs_6 + _ro_5;
                ctx.N = (int)_result_6 < 0;
                ctx.Z = _result_6 == 0;
                ctx.C = _result_6 < _rs_6;
                ctx.V = (int)((_rs_6 ^ _result_6) & (_ro_5 ^ _result_6)) < 0;
                ctx.R0 = _result_6;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33800608u, true);
                // bl 0x0203c1a0
                ctx.R14 = 33892069u;
                LibRecomp.ARM9.Recomp.PushActiveCall(33892068u);
                global::RecompiledFuncs.ARM9.Funcs.FUN_0203C1A0(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33892068u)) {
                    return;
                }
L_02052718:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33892064u, 6, true);
                // L_02052718: ldr r0, [r13, #0]
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13);
                uint _rs_7 = ctx.R0;
                uint _ro_6 = 40u;
                uint _result_7 = _rs_7 + _ro_6;
                ctx.N = (int)_result_7 < 0;
                ctx.Z = _result_7 == 0;
                ctx.C = _result_7 < _rs_7;
                ctx.V = (int)((_rs_7 ^ _result_7) & (_ro_6 ^ _result_7)) < 0;
                ctx.R0 = _result_7;
                NTRModern.ARM9.Memory.Write32(ctx.R13, ctx.R0);
                ctx.R0 = NTRModern.ARM9.Memory.Read8(ctx.R0);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34158344u, true);
                // bl 0x02093708
                ctx.R14 = 33892081u;
                LibRecomp.ARM9.Recomp.PushActiveCall(33892080u);
                global::RecompiledFuncs.ARM9.Funcs.FUN_02093708(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33892080u)) {
                    return;
                }
L_0205271A:
                // pop {r1, r2, r3, r4, r5, r6, r7, pc}
                NTRModern.ARM9.Scheduler.Cycles += 1L + LibRecomp.ARM9.CPUTiming.FetchCycles(33892064u, 1, true);
                // Reloads R1-R7 and the saved return address from the eight stack words and raises
                // R13 by 32, undoing the prologue. The early exits also end here.
                uint _r13_2 = ctx.R13;
                ctx.R1 = NTRModern.ARM9.Memory.Read32(_r13_2);
                ctx.R2 = NTRModern.ARM9.Memory.Read32(_r13_2 + 4u);
                ctx.R3 = NTRModern.ARM9.Memory.Read32(_r13_2 + 8u);
                ctx.R4 = NTRModern.ARM9.Memory.Read32(_r13_2 + 12u);
                ctx.R5 = NTRModern.ARM9.Memory.Read32(_r13_2 + 16u);
                ctx.R6 = NTRModern.ARM9.Memory.Read32(_r13_2 + 20u);
                ctx.R7 = NTRModern.ARM9.Memory.Read32(_r13_2 + 24u);
                uint eip = NTRModern.ARM9.Memory.Read32(_r13_2 + 28u);
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(_r13_2, 8, false);
                ctx.R13 = _r13_2 + 32u;
                // The jump is charged with bit 0 of the popped address deciding which
                // instruction-set timing applies.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(eip, (eip & 1u) != 0u);
                // The popped address equals the caller's return address, so this is an ordinary
                // return.
                if ((eip & ~1u) == entryBit) {
                    goto L_020526A8;
                }
                uint target = eip & ~1u;
                // Any other popped address that names a resume label continues at that label
                // inside this function.
                switch (target) {
                    case 33891822u: goto L_02052632;
                    case 33891836u: goto L_0205263C;
                    case 33891850u: goto L_02052652;
                    case 33891852u: goto L_02052654;
                    case 33891856u: goto L_02052658;
                    case 33891876u: goto L_0205266C;
                    case 33891898u: goto L_02052682;
                    case 33891900u: goto L_02052684;
                    case 33891920u: goto L_02052698;
                    case 33891946u: goto L_020526B2;
                    case 33891956u: goto L_020526B4;
                    case 33891962u: goto L_020526BA;
                    case 33892000u: goto L_020526E0;
                    case 33892034u: goto L_02052702;
                    case 33892060u: goto L_02052714;
                    case 33892080u: goto L_0205271A;
                }
                // Any other even target from 2 bytes past the entry address up to 293 bytes past
                // that point throws `JumpError`. The unsigned subtraction wraps lower targets to
                // large values, so they skip the throw. Example: target = entry + 2 gives 0 and
                // throws; target = entry gives 0xFFFFFFFE and does not.
                if ((target & ~1u) - 33891810u < 294u) {
                    throw LibRecomp.ARM9.Recomp.JumpError("FUN_020525E0", 33892080u, eip);
                }
                // Targets outside this function go through `IndirectJump`. `TailJump` then
                // receives R14 as read before that jump, together with `entryBit`.
                uint tailEntry33892080u = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, eip);
                LibRecomp.ARM9.Recomp.TailJump(ctx, tailEntry33892080u, entryBit);
L_020526A8:
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((eip & 1u) << 5), 255);
                return;
            }
        }
    }
}
