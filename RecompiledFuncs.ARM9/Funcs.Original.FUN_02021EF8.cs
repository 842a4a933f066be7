/*
 * Fills each channel's output buffer with a requested number of bytes taken from a stream, reading
 * source data block by block through a callback in the stream object and decoding 4-bit samples
 * into 16-bit ones for format 2. Registers and flags live in ctx, and the stack frame lives in
 * memory reached through Memory and Loads, so values kept across calls sit at fixed sp offsets.
 * Each pass finds the block that holds the stream position, clips to it, reads every channel, then
 * advances the position and the output offset until nothing remains. A completion callback and a
 * per-channel call follow, while flags in the stream object carry end-of-data, looping and restart
 * state between calls.
 */
using LibRecomp;
using LibRecomp.ARM9;
using Scheduler = NTRModern.ARM9.Scheduler;
using Memory = NTRModern.ARM9.Memory;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
        /// <summary>
        /// Takes the argument block pointer in ctx.R0 and returns through the pop of the saved lr,
        /// with r4-r7 and sp back at their entry values and r0-r3 clobbered. Blocks that are
        /// reached by a call return, a loop head or a branch carry l_ labels named after their
        /// address, so both the resume dispatch at the top and the switch after the pop can enter
        /// the body at any of them.
        /// </summary>
        public static void FUN_02021EF8(RecompContext ctx)
        {
            // NoteEntry gets the entry address before the resume check, so it runs whether the
            // call starts fresh or resumes partway through.
            Recomp.NoteEntry(0x02021EF8);
            // The caller's return address is captured now because every direct and indirect call
            // below overwrites ctx.R14. Bit 0 is masked off so the Thumb bit plays no part in the
            // comparison after the final pop.
            uint in_lr = ctx.R14 & 0xFFFFFFFE;

            // When resuming after an unwind, control jumps straight to the block where it stopped.
            // Every address here has a matching label below.
            if (Recomp.HasPendingResume)
            {
                // The checks run in ascending address order and the first that succeeds jumps into
                // the body. A pending address that is not in this list falls through to the normal
                // entry below.
                if (Recomp.TakePendingResume(0x02021F22u)) { goto l_02021F22; }
                if (Recomp.TakePendingResume(0x02021F30u)) { goto l_02021F30; }
                if (Recomp.TakePendingResume(0x02021F4Au)) { goto l_02021F4A; }
                if (Recomp.TakePendingResume(0x02021F5Eu)) { goto l_02021F5E; }
                if (Recomp.TakePendingResume(0x02021F68u)) { goto l_02021F68; }
                if (Recomp.TakePendingResume(0x02021F6Au)) { goto l_02021F6A; }
                if (Recomp.TakePendingResume(0x02021F7Eu)) { goto l_02021F7E; }
                if (Recomp.TakePendingResume(0x02021F96u)) { goto l_02021F96; }
                if (Recomp.TakePendingResume(0x02021FA4u)) { goto l_02021FA4; }
                if (Recomp.TakePendingResume(0x02021FC0u)) { goto l_02021FC0; }
                if (Recomp.TakePendingResume(0x02021FDEu)) { goto l_02021FDE; }
                if (Recomp.TakePendingResume(0x02021FE4u)) { goto l_02021FE4; }
                if (Recomp.TakePendingResume(0x02022014u)) { goto l_02022014; }
                if (Recomp.TakePendingResume(0x02022024u)) { goto l_02022024; }
                if (Recomp.TakePendingResume(0x0202203Eu)) { goto l_0202203E; }
                if (Recomp.TakePendingResume(0x02022040u)) { goto l_02022040; }
                if (Recomp.TakePendingResume(0x02022044u)) { goto l_02022044; }
                if (Recomp.TakePendingResume(0x0202204Eu)) { goto l_0202204E; }
                if (Recomp.TakePendingResume(0x0202206Au)) { goto l_0202206A; }
                if (Recomp.TakePendingResume(0x0202206Cu)) { goto l_0202206C; }
                if (Recomp.TakePendingResume(0x02022072u)) { goto l_02022072; }
                if (Recomp.TakePendingResume(0x020220D0u)) { goto l_020220D0; }
                if (Recomp.TakePendingResume(0x020220EEu)) { goto l_020220EE; }
                if (Recomp.TakePendingResume(0x020220FEu)) { goto l_020220FE; }
                if (Recomp.TakePendingResume(0x02022102u)) { goto l_02022102; }
                if (Recomp.TakePendingResume(0x0202211Au)) { goto l_0202211A; }
                if (Recomp.TakePendingResume(0x02022142u)) { goto l_02022142; }
                if (Recomp.TakePendingResume(0x02022144u)) { goto l_02022144; }
                if (Recomp.TakePendingResume(0x0202214Au)) { goto l_0202214A; }
                if (Recomp.TakePendingResume(0x0202214Cu)) { goto l_0202214C; }
                if (Recomp.TakePendingResume(0x02022158u)) { goto l_02022158; }
                if (Recomp.TakePendingResume(0x02022172u)) { goto l_02022172; }
                if (Recomp.TakePendingResume(0x0202219Au)) { goto l_0202219A; }
                if (Recomp.TakePendingResume(0x020221A4u)) { goto l_020221A4; }
                if (Recomp.TakePendingResume(0x020221AEu)) { goto l_020221AE; }
                if (Recomp.TakePendingResume(0x020221BEu)) { goto l_020221BE; }
                if (Recomp.TakePendingResume(0x020221C6u)) { goto l_020221C6; }
                if (Recomp.TakePendingResume(0x020221C8u)) { goto l_020221C8; }
                if (Recomp.TakePendingResume(0x020221D4u)) { goto l_020221D4; }
                if (Recomp.TakePendingResume(0x020221DAu)) { goto l_020221DA; }
                if (Recomp.TakePendingResume(0x020221F2u)) { goto l_020221F2; }
                if (Recomp.TakePendingResume(0x020221FAu)) { goto l_020221FA; }
                if (Recomp.TakePendingResume(0x02022216u)) { goto l_02022216; }
                if (Recomp.TakePendingResume(0x02022220u)) { goto l_02022220; }
                if (Recomp.TakePendingResume(0x0202222Au)) { goto l_0202222A; }
                if (Recomp.TakePendingResume(0x0202223Au)) { goto l_0202223A; }
                if (Recomp.TakePendingResume(0x02022242u)) { goto l_02022242; }
                if (Recomp.TakePendingResume(0x02022244u)) { goto l_02022244; }
                if (Recomp.TakePendingResume(0x02022250u)) { goto l_02022250; }
                if (Recomp.TakePendingResume(0x02022256u)) { goto l_02022256; }
                if (Recomp.TakePendingResume(0x02022280u)) { goto l_02022280; }
                if (Recomp.TakePendingResume(0x0202228Au)) { goto l_0202228A; }
                if (Recomp.TakePendingResume(0x02022294u)) { goto l_02022294; }
                if (Recomp.TakePendingResume(0x020222A4u)) { goto l_020222A4; }
                if (Recomp.TakePendingResume(0x020222ACu)) { goto l_020222AC; }
                if (Recomp.TakePendingResume(0x020222AEu)) { goto l_020222AE; }
                if (Recomp.TakePendingResume(0x020222BAu)) { goto l_020222BA; }
                if (Recomp.TakePendingResume(0x020222C0u)) { goto l_020222C0; }
                if (Recomp.TakePendingResume(0x020222E2u)) { goto l_020222E2; }
                if (Recomp.TakePendingResume(0x02022306u)) { goto l_02022306; }
                if (Recomp.TakePendingResume(0x02022310u)) { goto l_02022310; }
                if (Recomp.TakePendingResume(0x0202231Au)) { goto l_0202231A; }
                if (Recomp.TakePendingResume(0x0202232Au)) { goto l_0202232A; }
                if (Recomp.TakePendingResume(0x02022332u)) { goto l_02022332; }
                if (Recomp.TakePendingResume(0x02022334u)) { goto l_02022334; }
                if (Recomp.TakePendingResume(0x02022340u)) { goto l_02022340; }
                if (Recomp.TakePendingResume(0x02022346u)) { goto l_02022346; }
                if (Recomp.TakePendingResume(0x02022352u)) { goto l_02022352; }
                if (Recomp.TakePendingResume(0x02022358u)) { goto l_02022358; }
                if (Recomp.TakePendingResume(0x0202235Au)) { goto l_0202235A; }
                if (Recomp.TakePendingResume(0x02022370u)) { goto l_02022370; }
                if (Recomp.TakePendingResume(0x02022372u)) { goto l_02022372; }
                if (Recomp.TakePendingResume(0x02022380u)) { goto l_02022380; }
                if (Recomp.TakePendingResume(0x02022392u)) { goto l_02022392; }
                if (Recomp.TakePendingResume(0x020223AAu)) { goto l_020223AA; }
                if (Recomp.TakePendingResume(0x020223D0u)) { goto l_020223D0; }
                if (Recomp.TakePendingResume(0x020223DCu)) { goto l_020223DC; }
                if (Recomp.TakePendingResume(0x02022410u)) { goto l_02022410; }
                if (Recomp.TakePendingResume(0x02022418u)) { goto l_02022418; }
                if (Recomp.TakePendingResume(0x02022430u)) { goto l_02022430; }
                if (Recomp.TakePendingResume(0x02022432u)) { goto l_02022432; }
                if (Recomp.TakePendingResume(0x02022450u)) { goto l_02022450; }
                if (Recomp.TakePendingResume(0x0202245Au)) { goto l_0202245A; }
                if (Recomp.TakePendingResume(0x0202246Au)) { goto l_0202246A; }
                if (Recomp.TakePendingResume(0x02022474u)) { goto l_02022474; }
                if (Recomp.TakePendingResume(0x02022486u)) { goto l_02022486; }
            }

            // Cycles are charged per fetched block. Pending scheduler events run at each NoteBlock
            // once Cycles reaches NextEvent.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02021EE0, 4, true) + CPUTiming.FetchCycles(0x02021F00, 7, true);
            // Every loop head in this method repeats NoteBlock and the event check, so the pass
            // loop, the channel loops and the decode loop reach HandleEvents once per round when
            // Cycles has passed NextEvent.
            Recomp.NoteBlock(ctx, 0x02021EF8);
            if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x02021EF8); }

            // push {r4-r7, r14}
            uint _recompSp1_5 = ctx.R13;
            // r4-r7 and lr take 20 bytes below sp; the pop at the end reads them back from the
            // same layout.
            uint _recompAddr2_5 = _recompSp1_5 - 20;
            // The stores run from r4 at the lowest address up to lr at the highest, the order an
            // ARM push uses. ctx.R13 is lowered only after all five words are written.
            Memory.Write32(_recompAddr2_5, ctx.R4);
            Memory.Write32(_recompAddr2_5 + 4, ctx.R5);
            Memory.Write32(_recompAddr2_5 + 8, ctx.R6);
            Memory.Write32(_recompAddr2_5 + 12, ctx.R7);
            Memory.Write32(_recompAddr2_5 + 16, ctx.R14);
            // The saving for five consecutive stores is taken off Cycles after they are written.
            // The pop at the end does the same for its five loads.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_recompAddr2_5, 5, true);
            ctx.R13 = _recompSp1_5 - 20;
            // sub sp, sp, #0x54
            ctx.R13 -= 84;
            // Frame after the 84-byte reserve. sp+0 and sp+4 hold the completion callback's stack
            // arguments, sp+8 holds the argument block from r0, and sp+68 holds the stream object
            // read from arg+8. sp+12 is the channel index, sp+28 the output cursor and sp+32 the
            // bytes to read. sp+36 is the output bytes, sp+40 the sample count and sp+44 the block
            // source offset. sp+48 is the in-block offset, sp+52 the stride and sp+64 the loop
            // flag.
            Memory.Write32(ctx.R13 + 8, ctx.R0);
            // The argument block is saved first because r0 is about to become the stream pointer
            // read from arg+8. Later code reloads both pointers from sp+8 and sp+68 and does not
            // keep them in registers across calls.
            ctx.R0 = Loads.Word(ctx.R0 + 8);
            // 70 << 2 = 280, the flags word of the stream object. Bit 5 is tested by shifting it
            // to bit 31.
            ctx.R2 = 70;
            ctx.R2 = ctx.R2 << 2;
            // r2 keeps 280 after this store, so the flags load below and the counter offset 284 in
            // the next step are both built from it.
            Memory.Write32(ctx.R13 + 68, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R0 + ctx.R2);
            // Entry step: while bit 5 is set, the counter at stream+284 is decremented once per
            // call if it is positive, so it stops at 0.
            ctx.R0 = ctx.R0 << 26;
            // The arithmetic shift spreads the tested bit over the whole word, giving 0 when the
            // bit is clear and 0xFFFFFFFF when it is set. Only Z feeds the branch. The same
            // pattern with shifts of 25, 26 and 27 tests bits 6, 5 and 4 further down.
            uint _recompFused_1 = (uint)((int)ctx.R0 >> 31);
            ctx.Z = _recompFused_1 == 0;
            ctx.R0 = _recompFused_1;
            if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x02021F22, true); goto l_02021F22; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02021F00, 5, true);
            ctx.R0 = Loads.Word(ctx.R13 + 68);
            // r1 = 284, the counter slot just after the flags word. r1 keeps this value through
            // the decrement, which writes back to the same slot.
            ctx.R1 = ctx.R2 + 4;
            ctx.R0 = Loads.Word(ctx.R0 + ctx.R1);
            // cmp r0, #0
            ctx.N = (int)ctx.R0 < 0;
            ctx.Z = ctx.R0 == 0;
            ctx.V = false;
            // Z or N != V is the signed less-or-equal test. A counter of 0, or a negative one such
            // as -3, is left alone, while 5 becomes 4.
            if (ctx.Z || ctx.N != ctx.V) { Scheduler.Cycles += CPUTiming.JumpCycles(0x02021F22, true); goto l_02021F22; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02021F00, 4, true) + CPUTiming.FetchCycles(0x02021F20, 1, true);
            ctx.R0 = Loads.Word(ctx.R13 + 68);
            ctx.R0 = Loads.Word(ctx.R0 + ctx.R1);
            ctx.R3 = ctx.R0 - 1;
            ctx.R0 = Loads.Word(ctx.R13 + 68);
            // The stream pointer is reloaded into r0 before the store because r0 held the counter
            // value in between.
            Memory.Write32(ctx.R0 + ctx.R1, ctx.R3);
        l_02021F22:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02021F20, 7, true);
            // sp+60 holds the output offset in bytes, and sp+56 holds the bytes still to produce,
            // taken from arg+44. Zero skips every pass, but the callbacks below still run.
            ctx.R0 = 0;
            // The output offset starts at 0 on every call that begins at the top, so each such
            // call writes from the start of every channel's buffer.
            Memory.Write32(ctx.R13 + 60, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R13 + 8);
            // arg+44 is the byte count requested per channel. The same word is passed again in r3
            // to the completion callback and in r1 to FUN_02003BB8 at the end.
            ctx.R0 = Loads.Word(ctx.R0 + 44);
            Memory.Write32(ctx.R13 + 56, ctx.R0);
            ctx.Z = ctx.R0 == 0;
            if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x02021F68, true); goto l_02021F68; }
        // Pass loop head. It is re-entered from 0x02022410 while bytes remain, and each pass works
        // everything out again from the stream position and the remaining count at sp+56.
        l_02021F30:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02021F20, 7, true);
            Recomp.NoteBlock(ctx, 0x02021F30);
            if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x02021F30); }
            // Each pass first tests bit 5 (0x20) of stream+280. Once it is set, no more data is
            // read.
            ctx.R1 = 70;
            // The stream pointer is reloaded on every pass because the calls in the previous pass
            // reuse the low registers.
            ctx.R0 = Loads.Word(ctx.R13 + 68);
            ctx.R1 = ctx.R1 << 2;
            ctx.R0 = Loads.Word(ctx.R0 + ctx.R1);
            ctx.R0 = ctx.R0 << 26;
            uint _recompFused_2 = (uint)((int)ctx.R0 >> 31);
            ctx.Z = _recompFused_2 == 0;
            ctx.R0 = _recompFused_2;
            // With bit 5 clear, the pass decodes normally at 0x02021F6A. With it set, the fill
            // below runs once and then leaves the pass loop.
            if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x02021F6A, true); goto l_02021F6A; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02021F20, 1, true) + CPUTiming.FetchCycles(0x02021F40, 4, true);
            // Each channel's output from sp+60 on goes to FUN_01FF98E8 with 0 and the remaining
            // byte count. The pass loop is then left for the callbacks at 0x02022418. A channel
            // count at arg+16 of 0 or less skips the calls.
            ctx.R0 = Loads.Word(ctx.R13 + 8);
            // r5 counts channels from 0. r4 is set to 0 only so that it can be passed as the
            // second argument on each call.
            ctx.R5 = 0;
            ctx.R0 = Loads.Word(ctx.R0 + 16);
            // cmp r0, #0
            ctx.N = (int)ctx.R0 < 0;
            ctx.Z = ctx.R0 == 0;
            ctx.V = false;
            if (ctx.Z || ctx.N != ctx.V) { Scheduler.Cycles += CPUTiming.JumpCycles(0x02021F68, true); goto l_02021F68; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02021F40, 1, true);
            ctx.R4 = ctx.R5;
        l_02021F4A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02021F40, 10, true);
            Recomp.NoteBlock(ctx, 0x02021F4A);
            if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x02021F4A); }
            ctx.R0 = Loads.Word(ctx.R13 + 8);
            // Each channel's buffer pointer is the word at arg+20 + ch*4, so channel 2 reads
            // arg+28.
            ctx.R1 = ctx.R5 << 2;
            ctx.R0 = ctx.R0 + ctx.R1;
            ctx.R1 = Loads.Word(ctx.R0 + 20);
            ctx.R0 = Loads.Word(ctx.R13 + 60);
            // The byte count passed is the whole remaining count, so the fill covers exactly the
            // part of each buffer that earlier passes did not write.
            ctx.R2 = Loads.Word(ctx.R13 + 56);
            ctx.R0 = ctx.R1 + ctx.R0;
            // add r1, r4, #0
            ctx.R1 = ctx.R4;
            ctx.N = (int)ctx.R1 < 0;
            ctx.Z = ctx.R1 == 0;
            ctx.C = false;
            ctx.V = false;
            // Each direct call sets ctx.R14 to the return address plus 1, the Thumb return form,
            // and brackets the callee with PushActiveCall and PopActiveCall. If the callee leaves
            // IsUnwinding set and TryResumeAt does not accept the return address, this method
            // returns at once with its frame still on the stack.
            Scheduler.Cycles += 2;
            // r0 = this channel's buffer pointer from arg+20 plus the output offset, r1 = 0 from
            // r4, r2 = remaining bytes.
            ctx.R14 = 0x02021F5F; Recomp.PushActiveCall(0x02021F5E); Funcs.FUN_01FF98E8(ctx); Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02021F5E)) return;
        l_02021F5E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02021F40, 1, true) + CPUTiming.FetchCycles(0x02021F60, 4, true);
            ctx.R0 = Loads.Word(ctx.R13 + 8);
            ctx.R5 = ctx.R5 + 1;
            // r5 is read after the call, which relies on the callee keeping r4-r7 as the ARM
            // calling convention requires. The channel count at arg+16 is read again on every
            // round.
            ctx.R0 = Loads.Word(ctx.R0 + 16);
            {
                uint diff = ctx.R5 - ctx.R0;
                ctx.N = (int)diff < 0;
                ctx.V = (int)((ctx.R5 ^ ctx.R0) & (ctx.R5 ^ diff)) < 0;
            }
            // N != V is the signed less-than test. With 2 channels, r5 = 1 loops again and r5 = 2
            // falls through to the callbacks.
            if (ctx.N != ctx.V) { Scheduler.Cycles += CPUTiming.JumpCycles(0x02021F4A, true); goto l_02021F4A; }
        l_02021F68:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02021F60, 1, true);
            // This point is also the target of the zero-count branch and of the zero-channel
            // branch of the fill, so both skip all reading and go straight to the callbacks.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02022418, true);
            goto l_02022418;
        l_02021F6A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02021F60, 10, true);
            ctx.R0 = Loads.Word(ctx.R13 + 68);
            // r1 still holds 280 from the flag test, so 280 + 80 reads the position at stream+360.
            ctx.R1 = ctx.R1 + 80;
            ctx.R0 = ctx.R0 + 228;
            // r4 keeps the regular block length from stream+228 across the call, because the
            // in-block offset below is computed with it even for the last block.
            ctx.R4 = Loads.Word(ctx.R0);
            ctx.R0 = Loads.Word(ctx.R13 + 68);
            // r5 keeps the stream position, which the bookkeeping advances in samples, for the
            // same offset computation after the call.
            ctx.R5 = Loads.Word(ctx.R0 + ctx.R1);
            ctx.R1 = ctx.R4;
            // add r0, r5, #0
            ctx.R0 = ctx.R5;
            ctx.N = (int)ctx.R0 < 0;
            ctx.Z = ctx.R0 == 0;
            ctx.C = false;
            ctx.V = false;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020187F4, false);
            // FUN_020187F4 gets the position in r0 and the regular block length in r1. r4 and r5
            // are used after it returns, which relies on the callee keeping them.
            ctx.R14 = 0x02021F7F; Recomp.PushActiveCall(0x02021F7E); Funcs.FUN_020187F4(ctx); Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02021F7E)) return;
        l_02021F7E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02021F60, 1, true) + CPUTiming.FetchCycles(0x02021F80, 5, true);
            // The last block is number stream+220 minus 1, tested with an unsigned compare.
            // Earlier blocks use stream+224 as the per-channel stride and stream+228 as the block
            // length. The last block uses stream+232 and stream+236 instead, so it can have its
            // own size.
            ctx.R1 = Loads.Word(ctx.R13 + 68);
            ctx.R1 = ctx.R1 + 220;
            ctx.R1 = Loads.Word(ctx.R1);
            ctx.R1 = ctx.R1 - 1;
            // If stream+220 is 0, r1 wraps to 0xFFFFFFFF and no block number counts as last. With
            // 4 blocks, block 3 and any higher number take the last-block branch.
            ctx.C = ctx.R0 >= ctx.R1;
            if (ctx.C) { Scheduler.Cycles += CPUTiming.JumpCycles(0x02021F96, true); goto l_02021F96; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02021F80, 6, true);
            ctx.R1 = Loads.Word(ctx.R13 + 68);
            ctx.R1 = ctx.R1 + 224;
            ctx.R1 = Loads.Word(ctx.R1);
            // The stride goes to sp+52 because r1 is needed next for the block length that the
            // clip at 0x02021FE4 compares against.
            Memory.Write32(ctx.R13 + 52, ctx.R1);
            // For earlier blocks that length is the regular one already in r4.
            ctx.R1 = ctx.R4;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02021FA4, true);
            goto l_02021FA4;
        l_02021F96:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02021F80, 5, true) + CPUTiming.FetchCycles(0x02021FA0, 2, true);
            ctx.R1 = Loads.Word(ctx.R13 + 68);
            // The last block takes its stride from stream+232 into sp+52 and its length from
            // stream+236 into r1. With a last-block length of 100, a pass in that block is clipped
            // at sample 100 rather than at the regular length.
            ctx.R1 = ctx.R1 + 232;
            ctx.R1 = Loads.Word(ctx.R1);
            Memory.Write32(ctx.R13 + 52, ctx.R1);
            ctx.R1 = Loads.Word(ctx.R13 + 68);
            ctx.R1 = ctx.R1 + 236;
            ctx.R1 = Loads.Word(ctx.R1);
        l_02021FA4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02021FA0, 11, true);
            // The value returned in r0 is used as the block number, and the in-block sample offset
            // is position minus block length times that number. Position 1000, length 256 and
            // block 3 give 232. Only r0 from the call is used; r1 is reloaded.
            ctx.R2 = ctx.R0;
            ctx.R2 = ctx.R4 * ctx.R2;
            ctx.R2 = ctx.R5 - ctx.R2;
            Memory.Write32(ctx.R13 + 48, ctx.R2);
            ctx.R2 = Loads.Word(ctx.R13 + 56);
            // sp+40 starts as the whole remaining byte count, which is already the sample count
            // for format 0.
            Memory.Write32(ctx.R13 + 40, ctx.R2);
            ctx.R2 = Loads.Word(ctx.R13 + 68);
            ctx.R2 = ctx.R2 + 200;
            ctx.R2 = Memory.Read8(ctx.R2);
            ctx.Z = ctx.R2 == 0;
            if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x02021FC0, true); goto l_02021FC0; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02021FA0, 3, true);
            // Any nonzero format byte at stream+200 means 2 output bytes per sample, so the
            // remaining byte count is halved into a sample count: 1024 bytes give 512 samples.
            // Format 0 counts one byte per sample.
            ctx.R2 = Loads.Word(ctx.R13 + 56);
            // The shift rounds odd counts down, so 1025 bytes also give 512 samples.
            ctx.R2 = ctx.R2 >> 1;
            Memory.Write32(ctx.R13 + 40, ctx.R2);
        l_02021FC0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02021FC0, 7, true);
            ctx.R3 = 70;
            ctx.R2 = Loads.Word(ctx.R13 + 68);
            ctx.R3 = ctx.R3 << 2;
            // r4 holds the whole flags word so that the clear below can write it back with only
            // bit 4 changed.
            ctx.R4 = Loads.Word(ctx.R2 + ctx.R3);
            // Shifting left by 27 puts bit 4 at bit 31 for the same 0 or all-ones test.
            ctx.R2 = ctx.R4 << 27;
            uint _recompFused_3 = (uint)((int)ctx.R2 >> 31);
            ctx.Z = _recompFused_3 == 0;
            ctx.R2 = _recompFused_3;
            // With bit 4 clear, sp+40 and sp+48 stay as computed and the pass starts at the stream
            // position.
            if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x02021FE4, true); goto l_02021FE4; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02021FC0, 3, true);
            // While bit 4 is set, a nonzero in-block offset becomes the sample count and the
            // offset drops to 0, so this pass covers samples 0..offset-1 of the block. For
            // example, offset 37 gives 37 samples from sample 0. An offset of 0 needs no such
            // pass, and the bit is just cleared.
            ctx.R2 = Loads.Word(ctx.R13 + 48);
            ctx.Z = ctx.R2 == 0;
            if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x02021FDE, true); goto l_02021FDE; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02021FC0, 5, true);
            ctx.R2 = 16;
            // The cleared word goes back to stream+280 through r3, which still holds 280.
            ctx.R4 = ctx.R4 & ~ctx.R2;
            ctx.R2 = Loads.Word(ctx.R13 + 68);
            Memory.Write32(ctx.R2 + ctx.R3, ctx.R4);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02021FE4, true);
            goto l_02021FE4;
        l_02021FDE:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02021FC0, 1, true) + CPUTiming.FetchCycles(0x02021FE0, 2, true);
            // For format 2, this pass decodes from the block header up to sample offset-1, so the
            // state at stream+256 ends exactly where the following pass begins, and that pass
            // overwrites this pass's output.
            Memory.Write32(ctx.R13 + 40, ctx.R2);
            ctx.R2 = 0;
            Memory.Write32(ctx.R13 + 48, ctx.R2);
        l_02021FE4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02021FE0, 7, true);
            ctx.R2 = 0;
            // The loop flag is cleared at the start of every pass, so only a pass that clips at
            // the end of the last block can set it.
            Memory.Write32(ctx.R13 + 64, ctx.R2);
            ctx.R3 = Loads.Word(ctx.R13 + 48);
            ctx.R2 = Loads.Word(ctx.R13 + 40);
            ctx.R2 = ctx.R3 + ctx.R2;
            // The compare is unsigned and uses >=, so a pass ending exactly at the block length
            // also enters here. Length 256, offset 200 and count 56 keep a count of 56, and the
            // last-block test below still runs.
            ctx.C = ctx.R2 >= ctx.R1;
            if (!ctx.C) { Scheduler.Cycles += CPUTiming.JumpCycles(0x02022024, true); goto l_02022024; }
            // This pass would run past the block length held in r1, so the count is cut to what is
            // left of the block. With length 256, offset 200 and count 100, the count becomes 56.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02021FE0, 7, true) + CPUTiming.FetchCycles(0x02022000, 2, true);
            ctx.R2 = ctx.R3;
            ctx.R1 = ctx.R1 - ctx.R2;
            Memory.Write32(ctx.R13 + 40, ctx.R1);
            ctx.R1 = Loads.Word(ctx.R13 + 68);
            ctx.R1 = ctx.R1 + 220;
            ctx.R1 = Loads.Word(ctx.R1);
            // The block number from the earlier call, still in r0, is compared again with
            // stream+220 minus 1. In any earlier block the clip only shortens the pass, and the
            // next pass continues in the next block.
            ctx.R1 = ctx.R1 - 1;
            ctx.C = ctx.R0 >= ctx.R1;
            if (!ctx.C) { Scheduler.Cycles += CPUTiming.JumpCycles(0x02022024, true); goto l_02022024; }
            // This is reached only when the clipped pass ends the last block. A nonzero byte at
            // stream+201 sets the loop flag at sp+64. A zero byte sets bit 5 (0x20) in stream+280,
            // so later passes, and later calls, take the fill branch.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02022000, 5, true);
            ctx.R1 = Loads.Word(ctx.R13 + 68);
            ctx.R1 = ctx.R1 + 201;
            ctx.R1 = Memory.Read8(ctx.R1);
            ctx.Z = ctx.R1 == 0;
            if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x02022014, true); goto l_02022014; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02022000, 3, true);
            // A 1 at sp+64 makes the bookkeeping at 0x020223AA set the position to stream+208
            // instead of advancing it.
            ctx.R1 = 1;
            Memory.Write32(ctx.R13 + 64, ctx.R1);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02022024, true);
            goto l_02022024;
        l_02022014:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02022000, 6, true) + CPUTiming.FetchCycles(0x02022020, 2, true);
            ctx.R2 = 70;
            ctx.R1 = Loads.Word(ctx.R13 + 68);
            ctx.R2 = ctx.R2 << 2;
            ctx.R3 = Loads.Word(ctx.R1 + ctx.R2);
            ctx.R1 = 32;
            // Setting bit 5 does not stop the current pass. The channels below still read this
            // clipped pass, and the pass after it takes the fill branch.
            ctx.R3 = ctx.R3 | ctx.R1;
            ctx.R1 = Loads.Word(ctx.R13 + 68);
            Memory.Write32(ctx.R1 + ctx.R2, ctx.R3);
        l_02022024:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02022020, 8, true);
            ctx.R2 = Loads.Word(ctx.R13 + 40);
            ctx.R1 = Loads.Word(ctx.R13 + 48);
            // sp+36, the output bytes, starts equal to the sample count, the format-0 case of one
            // byte per sample. Formats 1 and 2 double it below, and r1 holds the in-block offset.
            Memory.Write32(ctx.R13 + 36, ctx.R2);
            ctx.R2 = Loads.Word(ctx.R13 + 68);
            ctx.R2 = ctx.R2 + 200;
            // Format values above 2 jump straight to the source computation with r1 still the
            // in-block offset and without setting the read size at sp+32 in this pass.
            ctx.R2 = Memory.Read8(ctx.R2);
            ctx.Z = ctx.R2 == 0;
            if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0202203E, true); goto l_0202203E; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02022020, 2, true);
            ctx.Z = ctx.R2 - 1 == 0;
            if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x02022044, true); goto l_02022044; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02022020, 2, true);
            ctx.Z = ctx.R2 - 2 == 0;
            if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0202204E, true); goto l_0202204E; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02022020, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02022072, true);
            goto l_02022072;
        l_0202203E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02022020, 1, true);
            // Format 0 reads one source byte per sample, so sp+32 gets the sample count and r1
            // keeps the offset unchanged.
            ctx.R2 = Loads.Word(ctx.R13 + 40);
        l_02022040:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02022040, 2, true);
            Recomp.NoteBlock(ctx, 0x02022040);
            if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x02022040); }
            // Formats 0 and 1 meet here to store the read size at sp+32.
            Memory.Write32(ctx.R13 + 32, ctx.R2);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02022072, true);
            goto l_02022072;
        l_02022044:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02022040, 5, true);
            ctx.R2 = Loads.Word(ctx.R13 + 40);
            // Format 1 uses 2 source bytes per sample. Offset 10 and count 100 become source
            // offset 20, a 200-byte read and 200 output bytes.
            ctx.R1 = ctx.R1 << 1;
            ctx.R2 = ctx.R2 << 1;
            Memory.Write32(ctx.R13 + 36, ctx.R2);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02022040, true);
            goto l_02022040;
        l_0202204E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02022040, 9, true) + CPUTiming.FetchCycles(0x02022060, 1, true);
            ctx.R3 = Loads.Word(ctx.R13 + 48);
            ctx.R2 = Loads.Word(ctx.R13 + 40);
            // Format 2 packs two samples per byte, so the read covers bytes offset>>1 through
            // (offset+count-1)>>1. With offset 37 and count 100, (137+1)>>1 = 69 minus 37>>1 = 18
            // gives 51 bytes, and r1 becomes 18.
            ctx.R1 = ctx.R1 >> 1;
            ctx.R2 = ctx.R3 + ctx.R2;
            ctx.R2 = ctx.R2 + 1;
            ctx.R2 = ctx.R2 >> 1;
            ctx.R2 = ctx.R2 - ctx.R1;
            Memory.Write32(ctx.R13 + 32, ctx.R2);
            ctx.Z = ctx.R3 == 0;
            ctx.R2 = ctx.R3;
            if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0202206A, true); goto l_0202206A; }
            // At offset 0 the 4-byte block header is read too, because it seeds the decoder state.
            // At any other offset the header is skipped instead, by adding 4 to the source offset.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02022060, 4, true);
            ctx.R2 = Loads.Word(ctx.R13 + 32);
            // With offset 0 and count 100, the read is 50 + 4 = 54 bytes from source offset 0.
            ctx.R2 = ctx.R2 + 4;
            Memory.Write32(ctx.R13 + 32, ctx.R2);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202206C, true);
            goto l_0202206C;
        l_0202206A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02022060, 1, true);
            // With offset 37, r1 becomes 18 + 4 = 22, the byte that holds sample 37, counted from
            // the start of the block.
            ctx.R1 = ctx.R1 + 4;
        l_0202206C:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02022060, 3, true);
            ctx.R2 = Loads.Word(ctx.R13 + 36);
            // Each format-2 sample becomes a 16-bit output value, so 100 samples give 200 output
            // bytes.
            ctx.R2 = ctx.R2 << 1;
            Memory.Write32(ctx.R13 + 36, ctx.R2);
        l_02022072:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02022060, 7, true) + CPUTiming.FetchCycles(0x02022080, 14, true);
            ctx.R2 = Loads.Word(ctx.R13 + 68);
            ctx.R2 = ctx.R2 + 202;
            ctx.R3 = Memory.Read8(ctx.R2);
            ctx.R2 = Loads.Word(ctx.R13 + 68);
            ctx.R2 = ctx.R2 + 224;
            ctx.R2 = Loads.Word(ctx.R2);
            // The pass base is block * stream+224 * the channel count at stream+202, plus r1, plus
            // stream+216. Block 3, stride 512, 2 channels, r1 = 22 and stream+216 = 256 give 3072
            // + 22 + 256 = 3350. The regular stride at stream+224 is used here even for the last
            // block.
            ctx.R2 = ctx.R0 * ctx.R2;
            ctx.R0 = ctx.R3;
            ctx.R0 = ctx.R2 * ctx.R0;
            ctx.R1 = ctx.R1 + ctx.R0;
            ctx.R0 = Loads.Word(ctx.R13 + 68);
            ctx.R0 = ctx.R0 + 216;
            ctx.R0 = Loads.Word(ctx.R0);
            ctx.R0 = ctx.R1 + ctx.R0;
            Memory.Write32(ctx.R13 + 44, ctx.R0);
            ctx.R0 = 0;
            // sp+12, the channel index, starts at 0 and is kept in memory because the calls in the
            // channel body reuse the registers.
            Memory.Write32(ctx.R13 + 12, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R13 + 8);
            ctx.R0 = Loads.Word(ctx.R0 + 16);
            // cmp r0, #0
            ctx.N = (int)ctx.R0 < 0;
            ctx.Z = ctx.R0 == 0;
            ctx.V = false;
            // A channel count of 0 or less at arg+16 goes to the bookkeeping at 0x02022392, which
            // still advances the position and the output offset as if the pass had been read.
            if (ctx.Z || ctx.N != ctx.V) { Scheduler.Cycles += CPUTiming.JumpCycles(0x02022142, true); goto l_02022142; }
            // Per-pass values for the channel loop are set up here. sp+24 holds the end sample,
            // sp+20 whether the start sample is odd, and sp+16 the end rounded down to even. sp+72
            // holds stream+256, the 4-byte decoder states. sp+80 holds 372, the offset of the read
            // callback, and sp+76 holds 280, the offset of the flags word.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02022080, 2, true) + CPUTiming.FetchCycles(0x020220A0, 16, true) + CPUTiming.FetchCycles(0x020220C0, 8, true);
            ctx.R1 = Loads.Word(ctx.R13 + 48);
            ctx.R0 = Loads.Word(ctx.R13 + 40);
            ctx.R0 = ctx.R1 + ctx.R0;
            Memory.Write32(ctx.R13 + 24, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R13 + 48);
            ctx.R1 = 1;
            // sp+20 = offset & 1. Offset 37 gives 1, so the first sample decoded in this pass
            // comes from a high nibble.
            ctx.R0 = ctx.R0 & ctx.R1;
            Memory.Write32(ctx.R13 + 20, ctx.R0);
            ctx.R0 = ctx.R1;
            // 1 + 255 = 256 serves three times: as the state offset itself, plus 116 for the
            // callback offset 372, and plus 24 for the flags offset 280.
            ctx.R0 = ctx.R0 + 255;
            ctx.R1 = Loads.Word(ctx.R13 + 68);
            Memory.Write32(ctx.R13 + 76, ctx.R0);
            ctx.R0 = ctx.R1 + ctx.R0;
            Memory.Write32(ctx.R13 + 72, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R13 + 24);
            ctx.R1 = 1;
            Memory.Write32(ctx.R13 + 16, ctx.R0);
            // sp+16 = end & ~1. End 137 gives 136, so the paired loop stops after sample 135 and
            // one sample is left for the tail.
            ctx.R0 = ctx.R0 & ~ctx.R1;
            Memory.Write32(ctx.R13 + 16, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R13 + 76);
            Memory.Write32(ctx.R13 + 80, ctx.R0);
            ctx.R0 = ctx.R0 + 116;
            Memory.Write32(ctx.R13 + 80, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R13 + 76);
            ctx.R0 = ctx.R0 + 24;
            Memory.Write32(ctx.R13 + 76, ctx.R0);
        l_020220D0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020220C0, 8, true) + CPUTiming.FetchCycles(0x020220E0, 6, true);
            Recomp.NoteBlock(ctx, 0x020220D0);
            if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x020220D0); }
            ctx.R0 = Loads.Word(ctx.R13 + 12);
            // r4 = ch*4 indexes both the buffer pointer array and, after the read callback, the
            // 4-byte decoder state, so its value must survive that callback.
            ctx.R4 = ctx.R0 << 2;
            ctx.R0 = Loads.Word(ctx.R13 + 8);
            ctx.R0 = ctx.R0 + ctx.R4;
            // This is the output cursor for this channel: its buffer pointer plus the output
            // offset.
            ctx.R1 = Loads.Word(ctx.R0 + 20);
            ctx.R0 = Loads.Word(ctx.R13 + 60);
            // r1 keeps this cursor until 0x02022102 unless format 2 replaces it. The extra-channel
            // path at 0x0202235A also takes it from r1.
            ctx.R1 = ctx.R1 + ctx.R0;
            ctx.R0 = Loads.Word(ctx.R13 + 68);
            Memory.Write32(ctx.R13 + 28, ctx.R1);
            ctx.R0 = ctx.R0 + 202;
            // stream+202 is an unsigned byte, so the signed compare works as a plain count. With 1
            // stream channel and 2 output channels, channel 1 goes to 0x0202235A.
            ctx.R2 = Memory.Read8(ctx.R0);
            ctx.R0 = Loads.Word(ctx.R13 + 12);
            {
                uint diff = ctx.R0 - ctx.R2;
                ctx.N = (int)diff < 0;
                ctx.V = (int)((ctx.R0 ^ ctx.R2) & (ctx.R0 ^ diff)) < 0;
            }
            // Channels at or beyond the channel count in stream+202 (signed compare) read nothing
            // of their own. They are handled at 0x0202235A.
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020220E0, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202235A, true);
                goto l_0202235A;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020220EE, true);
        l_020220EE:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020220E0, 5, true);
            ctx.R0 = Loads.Word(ctx.R13 + 68);
            ctx.R0 = ctx.R0 + 200;
            ctx.R0 = Memory.Read8(ctx.R0);
            // cmp r0, #2
            {
                uint diff = ctx.R0 - 2;
                ctx.N = (int)diff < 0;
                ctx.Z = diff == 0;
                ctx.C = ctx.R0 >= 2;
                ctx.V = (int)((ctx.R0 ^ 2u) & (ctx.R0 ^ diff)) < 0;
            }
            if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x02022102, true); goto l_02022102; }
            // Format 2 reads into the buffer at 0x0211FA8C+8 rather than into the output. The read
            // is bracketed by FUN_02003948 and FUN_02003984 on 0x0211FAA4. Every format-2 path out
            // of the channel body, the failed read included, makes the second call.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020220E0, 3, true);
            // ReadWordCycles charges the load of each literal constant; the value itself is set on
            // the next line.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020223B8);
            ctx.R0 = 0x0211FAA4;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02003948, true);
            ctx.R14 = 0x020220FF; Recomp.PushActiveCall(0x020220FE); Funcs.FUN_02003948(ctx); Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020220FE)) return;
        l_020220FE:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020220E0, 1, true) + CPUTiming.FetchCycles(0x02022100, 1, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020223BC);
            ctx.R0 = 0x0211FA8C;
            // r1 now points to the shared buffer instead of the output cursor. The read callback
            // fills that buffer, and the decoder below writes to the cursor saved at sp+28.
            ctx.R1 = Loads.Word(ctx.R0 + 8);
        l_02022102:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02022100, 12, true);
            // The read callback comes from stream+372. It takes r0 = stream, r1 = destination (the
            // output cursor, or the shared buffer for format 2), r2 = bytes wanted from sp+32, and
            // r3 = this channel's source offset. Its r0 result is compared with r2.
            ctx.R5 = Loads.Word(ctx.R13 + 12);
            ctx.R3 = Loads.Word(ctx.R13 + 52);
            ctx.R6 = ctx.R5;
            // r6 = ch * stride from sp+52, added to the pass base at sp+44. Channel 1 with base
            // 3350 and stride 512 reads from 3862, and channel 0 from 3350.
            ctx.R6 = ctx.R3 * ctx.R6;
            ctx.R3 = Loads.Word(ctx.R13 + 44);
            ctx.R0 = Loads.Word(ctx.R13 + 68);
            ctx.R3 = ctx.R3 + ctx.R6;
            ctx.R5 = Loads.Word(ctx.R13 + 80);
            // add r6, r0, #0
            ctx.R6 = ctx.R0;
            ctx.N = (int)ctx.R6 < 0;
            ctx.Z = ctx.R6 == 0;
            ctx.C = false;
            ctx.V = false;
            ctx.R2 = Loads.Word(ctx.R13 + 32);
            // The callback address is loaded last, after r0, r2 and r3 are set, because r5 held
            // the slot offset 372 taken from sp+80.
            ctx.R5 = Loads.Word(ctx.R6 + ctx.R5);
            // blx r5
            ctx.R14 = 0x0202211B;
            // Bit 0 of the target selects Thumb state for the indirect call.
            Scheduler.Cycles += CPUTiming.JumpCycles(ctx.R5, (ctx.R5 & 1) != 0);
            // LookupFunc turns the address in r5 into a method and runs it on the same ctx. The
            // unwinding check after it follows the same rule as the direct calls.
            Recomp.LookupFunc(ctx.R5)(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202211A)) return;
        l_0202211A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02022100, 3, true);
            ctx.R1 = Loads.Word(ctx.R13 + 32);
            // Only an exact match counts as success, so a short read and a larger value both take
            // the failure path.
            ctx.Z = ctx.R0 - ctx.R1 == 0;
            if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0202214C, true); goto l_0202214C; }
            // The read callback returned a byte count other than the one asked for, so the pass is
            // dropped. Sample count, output bytes and the loop flag are zeroed, so the bookkeeping
            // at 0x02022392 leaves the stream position and the remaining count as they were. Bit 5
            // (0x20) is set in stream+280, so the next pass takes the fill branch for the rest of
            // the output.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02022120, 16, true) + CPUTiming.FetchCycles(0x02022140, 1, true);
            ctx.R0 = 0;
            Memory.Write32(ctx.R13 + 36, ctx.R0);
            ctx.R0 = 0;
            ctx.R1 = 70;
            Memory.Write32(ctx.R13 + 40, ctx.R0);
            Memory.Write32(ctx.R13 + 64, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R13 + 68);
            ctx.R1 = ctx.R1 << 2;
            ctx.R2 = Loads.Word(ctx.R0 + ctx.R1);
            ctx.R0 = 32;
            ctx.R2 = ctx.R2 | ctx.R0;
            ctx.R0 = Loads.Word(ctx.R13 + 68);
            Memory.Write32(ctx.R0 + ctx.R1, ctx.R2);
            ctx.R0 = ctx.R0 + 200;
            ctx.R0 = Memory.Read8(ctx.R0);
            // cmp r0, #2
            {
                uint diff = ctx.R0 - 2;
                ctx.N = (int)diff < 0;
                ctx.Z = diff == 0;
                ctx.C = ctx.R0 >= 2;
                ctx.V = (int)((ctx.R0 ^ 2u) & (ctx.R0 ^ diff)) < 0;
            }
            // For format 2 the failure path still makes the closing FUN_02003984 call. Both paths
            // then leave the channel loop for 0x02022392, so later channels are not read in this
            // pass.
            if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x02022144, true); goto l_02022144; }
        l_02022142:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02022140, 1, true);
            // The zero-channel case from the start of the channel loop also enters here.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02022392, true);
            goto l_02022392;
        l_02022144:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02022140, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020223B8);
            ctx.R0 = 0x0211FAA4;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02003984, true);
            ctx.R14 = 0x0202214B; Recomp.PushActiveCall(0x0202214A); Funcs.FUN_02003984(ctx); Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202214A)) return;
        l_0202214A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02022140, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02022392, true);
            goto l_02022392;
        l_0202214C:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02022140, 5, true);
            ctx.R0 = Loads.Word(ctx.R13 + 68);
            ctx.R0 = ctx.R0 + 200;
            ctx.R0 = Memory.Read8(ctx.R0);
            ctx.Z = ctx.R0 - 2 == 0;
            // For formats other than 2 the callback wrote straight to the output cursor, so
            // nothing is left to do for this channel.
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02022140, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02022380, true);
                goto l_02022380;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02022158, true);
        l_02022158:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02022140, 4, true) + CPUTiming.FetchCycles(0x02022160, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020223BC);
            ctx.R1 = 0x0211FA8C;
            // r0 = stream+256+ch*4, this channel's decoder state: a signed 16-bit predictor
            // followed by the step index byte.
            ctx.R0 = Loads.Word(ctx.R13 + 72);
            // r2 is the shared buffer that the read callback just filled. r7 walks it one byte at
            // a time.
            ctx.R2 = Loads.Word(ctx.R1 + 8);
            ctx.R1 = Loads.Word(ctx.R13 + 48);
            // r0 = stream+256 + ch*4. With 2 channels, channel 1 uses stream+260.
            ctx.R0 = ctx.R0 + ctx.R4;
            ctx.R7 = ctx.R2;
            ctx.Z = ctx.R1 == 0;
            // A nonzero offset means the read began after the header, so the buffer's first byte
            // already holds the start sample and the state is used as earlier decoding left it.
            if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x02022172, true); goto l_02022172; }
            // At the block start, both header halfwords are copied into the state and decoding
            // begins 4 bytes in.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02022160, 5, true);
            ctx.R1 = Loads.Halfword(ctx.R2);
            ctx.R7 = ctx.R2 + 4;
            Memory.Write16(ctx.R0, (ushort)ctx.R1);
            ctx.R1 = Loads.Halfword(ctx.R2 + 2);
            Memory.Write16(ctx.R0 + 2, (ushort)ctx.R1);
        l_02022172:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02022160, 5, true);
            // r12 counts samples from the in-block offset up to the end. An odd start sample sits
            // in the high nibble of its byte, so it is decoded alone first and the byte cursor
            // then moves on.
            ctx.R1 = Loads.Word(ctx.R13 + 48);
            ctx.R12 = ctx.R1;
            ctx.R1 = Loads.Word(ctx.R13 + 20);
            ctx.Z = ctx.R1 == 0;
            if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x020221F2, true); goto l_020221F2; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02022160, 2, true) + CPUTiming.FetchCycles(0x02022180, 12, true);
            ctx.R1 = Memory.Read8(ctx.R7);
            // r5 is the step index byte at state+2, and r3 below is the predictor. Both are read
            // from memory for every sample and written back after it.
            ctx.R5 = Memory.Read8(ctx.R0 + 2);
            // The byte is 0..255, so the arithmetic shift acts as a logical one before the mask
            // keeps the high nibble.
            ctx.R2 = (uint)((int)ctx.R1 >> 4);
            ctx.R1 = 15;
            ctx.R1 = ctx.R1 & ctx.R2;
            ctx.R2 = 0;
            ctx.R3 = Loads.SignedHalfword(ctx.R0 + ctx.R2);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020223C0);
            ctx.R2 = 0x020E2A1C;
            // The step is read from the halfword table at 0x020E2A1C, indexed by the step index.
            // diff = step >> 3, plus step if nibble bit 2 is set, step >> 1 for bit 1 and step >>
            // 2 for bit 0. With step 16 and nibble 7 that is 2 + 16 + 8 + 4 = 30.
            ctx.R4 = ctx.R5 << 1;
            // The index is doubled to address halfwords, so index 10 reads 0x020E2A1C + 20.
            ctx.R6 = Loads.SignedHalfword(ctx.R2 + ctx.R4);
            ctx.R4 = 4;
            // The shifts are arithmetic on the sign-extended step, matching the sums given above.
            ctx.R2 = (uint)((int)ctx.R6 >> 3);
            ctx.Z = (ctx.R4 & ctx.R1) == 0;
            if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0202219A, true); goto l_0202219A; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02022180, 1, true);
            ctx.R2 = ctx.R2 + ctx.R6;
        l_0202219A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02022180, 3, true);
            ctx.R4 = 2;
            ctx.Z = (ctx.R4 & ctx.R1) == 0;
            if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x020221A4, true); goto l_020221A4; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020221A0, 2, true);
            ctx.R4 = (uint)((int)ctx.R6 >> 1);
            ctx.R2 = ctx.R2 + ctx.R4;
        l_020221A4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020221A0, 3, true);
            ctx.R4 = 1;
            ctx.Z = (ctx.R4 & ctx.R1) == 0;
            if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x020221AE, true); goto l_020221AE; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020221A0, 2, true);
            ctx.R4 = (uint)((int)ctx.R6 >> 2);
            ctx.R2 = ctx.R2 + ctx.R4;
        l_020221AE:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020221A0, 3, true);
            ctx.R4 = 8;
            ctx.Z = (ctx.R4 & ctx.R1) == 0;
            // Nibble bit 3 subtracts the diff and clamps the predictor at -32768. Otherwise the
            // diff is added and the predictor clamped at 32767.
            if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x020221BE, true); goto l_020221BE; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020221A0, 4, true);
            ctx.R3 = ctx.R3 - ctx.R2;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020223C4);
            ctx.R2 = 0xFFFF8000;
            {
                uint diff = ctx.R3 - ctx.R2;
                ctx.N = (int)diff < 0;
                ctx.V = (int)((ctx.R3 ^ ctx.R2) & (ctx.R3 ^ diff)) < 0;
            }
            // 0xFFFF8000 is -32768 as a signed word, and N == V means the predictor is at least
            // that and stays. A predictor of -32760 minus 30 gives -32790, fails the test and
            // becomes -32768.
            if (ctx.N == ctx.V) { Scheduler.Cycles += CPUTiming.JumpCycles(0x020221C8, true); goto l_020221C8; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020221A0, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020221C6, true);
            goto l_020221C6;
        l_020221BE:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020221A0, 1, true) + CPUTiming.FetchCycles(0x020221C0, 3, true);
            ctx.R3 = ctx.R3 + ctx.R2;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020223C8);
            ctx.R2 = 0x7FFF;
            {
                uint diff = ctx.R3 - ctx.R2;
                ctx.N = (int)diff < 0;
                ctx.Z = diff == 0;
                ctx.V = (int)((ctx.R3 ^ ctx.R2) & (ctx.R3 ^ diff)) < 0;
            }
            // Z or N != V means the sum is at most 32767 and stays. 32760 + 30 = 32790 fails and
            // takes 32767 at 0x020221C6.
            if (ctx.Z || ctx.N != ctx.V) { Scheduler.Cycles += CPUTiming.JumpCycles(0x020221C8, true); goto l_020221C8; }
        l_020221C6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020221C0, 1, true);
            // r2 still holds whichever bound failed, so this one move clamps in either direction.
            ctx.R3 = ctx.R2;
        l_020221C8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020221C0, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020223CC);
            // The index moves by the signed byte at 0x020E2A0C taken with the nibble as index. It
            // is then clamped to 0..88, the IMA-ADPCM step index range.
            ctx.R2 = 0x020E2A0C;
            // The nibble, 0..15, indexes the byte table directly, and the byte is sign-extended
            // before it is added.
            ctx.R1 = (uint)(sbyte)Memory.Read8(ctx.R2 + ctx.R1);
            ctx.R5 = ctx.R5 + ctx.R1;
            ctx.N = (int)ctx.R5 < 0;
            // A negative index becomes 0 and skips the upper clamp.
            if (ctx.N)
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020221C0, 2, true);
                ctx.R5 = 0;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020221DA, true);
                goto l_020221DA;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020221D4, true);
        l_020221D4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020221C0, 2, true);
            // cmp r5, #88
            {
                uint diff = ctx.R5 - 88;
                ctx.N = (int)diff < 0;
                ctx.Z = diff == 0;
                ctx.V = (int)((ctx.R5 ^ 88u) & (ctx.R5 ^ diff)) < 0;
            }
            // Z or N != V is signed less-or-equal, so 88 itself is kept. An index of 87 moved by
            // +8 would reach 95 and is set to 88.
            if (ctx.Z || ctx.N != ctx.V) { Scheduler.Cycles += CPUTiming.JumpCycles(0x020221DA, true); goto l_020221DA; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020221C0, 1, true);
            ctx.R5 = 88;
        l_020221DA:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020221C0, 3, true) + CPUTiming.FetchCycles(0x020221E0, 9, true);
            // The predictor is already within -32768..32767, so shifting left and then
            // arithmetically right by 16 keeps its value in sign-extended form for the halfword
            // stores.
            ctx.R1 = ctx.R3 << 16;
            ctx.R2 = (uint)((int)ctx.R1 >> 16);
            Memory.Write16(ctx.R0, (ushort)ctx.R2);
            ctx.R1 = Loads.Word(ctx.R13 + 28);
            Memory.Write8(ctx.R0 + 2, (byte)ctx.R5);
            // The sample goes to the cursor from sp+28 and the cursor moves 2 bytes. r12 counts
            // one sample, and r7 moves to the next byte because the high nibble was the last one
            // in this byte.
            Memory.Write16(ctx.R1, (ushort)ctx.R2);
            ctx.R1 = ctx.R1 + 2;
            Memory.Write32(ctx.R13 + 28, ctx.R1);
            ctx.R1 = ctx.R12;
            ctx.R1 = ctx.R1 + 1;
            ctx.R12 = ctx.R1;
            ctx.R7 = ctx.R7 + 1;
        l_020221F2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020221E0, 4, true);
            ctx.R1 = Loads.Word(ctx.R13 + 16);
            ctx.R2 = ctx.R12;
            ctx.C = ctx.R2 >= ctx.R1;
            // The unsigned compare against the even end skips the paired loop when fewer than two
            // samples remain. For example, offset 0 with count 1 has an even end of 0.
            if (ctx.C) { Scheduler.Cycles += CPUTiming.JumpCycles(0x020222E2, true); goto l_020222E2; }
        // The main loop decodes two samples per byte, low nibble first and then high nibble. It
        // runs while r12 is below the even end in sp+16.
        l_020221FA:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020221E0, 3, true) + CPUTiming.FetchCycles(0x02022200, 10, true);
            Recomp.NoteBlock(ctx, 0x020221FA);
            if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x020221FA); }
            ctx.R2 = Memory.Read8(ctx.R7);
            ctx.R1 = 15;
            ctx.R3 = Memory.Read8(ctx.R0 + 2);
            // Low nibble first: byte 0x3A gives nibble 10 here and nibble 3 for the second sample
            // of the pair.
            ctx.R1 = ctx.R1 & ctx.R2;
            ctx.R2 = 0;
            // In this loop r3 holds the step index and r4 the predictor, the reverse of the
            // odd-sample path above. r6 is the step.
            ctx.R4 = Loads.SignedHalfword(ctx.R0 + ctx.R2);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020223C0);
            ctx.R2 = 0x020E2A1C;
            ctx.R5 = ctx.R3 << 1;
            ctx.R6 = Loads.SignedHalfword(ctx.R2 + ctx.R5);
            ctx.R5 = 4;
            ctx.R2 = (uint)((int)ctx.R6 >> 3);
            ctx.Z = (ctx.R5 & ctx.R1) == 0;
            if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x02022216, true); goto l_02022216; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02022200, 1, true);
            ctx.R2 = ctx.R2 + ctx.R6;
        l_02022216:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02022200, 3, true);
            ctx.R5 = 2;
            ctx.Z = (ctx.R5 & ctx.R1) == 0;
            if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x02022220, true); goto l_02022220; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02022200, 2, true);
            ctx.R5 = (uint)((int)ctx.R6 >> 1);
            ctx.R2 = ctx.R2 + ctx.R5;
        l_02022220:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02022220, 3, true);
            ctx.R5 = 1;
            ctx.Z = (ctx.R5 & ctx.R1) == 0;
            if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0202222A, true); goto l_0202222A; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02022220, 2, true);
            ctx.R5 = (uint)((int)ctx.R6 >> 2);
            ctx.R2 = ctx.R2 + ctx.R5;
        l_0202222A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02022220, 3, true);
            ctx.R5 = 8;
            ctx.Z = (ctx.R5 & ctx.R1) == 0;
            if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0202223A, true); goto l_0202223A; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02022220, 4, true);
            ctx.R4 = ctx.R4 - ctx.R2;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020223C4);
            ctx.R2 = 0xFFFF8000;
            {
                uint diff = ctx.R4 - ctx.R2;
                ctx.N = (int)diff < 0;
                ctx.V = (int)((ctx.R4 ^ ctx.R2) & (ctx.R4 ^ diff)) < 0;
            }
            // These are the same -32768 and 32767 clamps as in the odd-sample path, applied to r4.
            if (ctx.N == ctx.V) { Scheduler.Cycles += CPUTiming.JumpCycles(0x02022244, true); goto l_02022244; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02022220, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02022242, true);
            goto l_02022242;
        l_0202223A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02022220, 3, true) + CPUTiming.FetchCycles(0x02022240, 1, true);
            ctx.R4 = ctx.R4 + ctx.R2;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020223C8);
            ctx.R2 = 0x7FFF;
            {
                uint diff = ctx.R4 - ctx.R2;
                ctx.N = (int)diff < 0;
                ctx.Z = diff == 0;
                ctx.V = (int)((ctx.R4 ^ ctx.R2) & (ctx.R4 ^ diff)) < 0;
            }
            if (ctx.Z || ctx.N != ctx.V) { Scheduler.Cycles += CPUTiming.JumpCycles(0x02022244, true); goto l_02022244; }
        l_02022242:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02022240, 1, true);
            ctx.R4 = ctx.R2;
        l_02022244:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02022240, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020223CC);
            ctx.R2 = 0x020E2A0C;
            ctx.R1 = (uint)(sbyte)Memory.Read8(ctx.R2 + ctx.R1);
            // r3 moves by the table byte and is then clamped to 0..88 as before.
            ctx.R3 = ctx.R3 + ctx.R1;
            ctx.N = (int)ctx.R3 < 0;
            if (ctx.N)
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02022240, 2, true);
                ctx.R3 = 0;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02022256, true);
                goto l_02022256;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02022250, true);
        l_02022250:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02022240, 2, true);
            // cmp r3, #88
            {
                uint diff = ctx.R3 - 88;
                ctx.N = (int)diff < 0;
                ctx.Z = diff == 0;
                ctx.V = (int)((ctx.R3 ^ 88u) & (ctx.R3 ^ diff)) < 0;
            }
            if (ctx.Z || ctx.N != ctx.V) { Scheduler.Cycles += CPUTiming.JumpCycles(0x02022256, true); goto l_02022256; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02022240, 1, true);
            ctx.R3 = 88;
        l_02022256:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02022240, 5, true) + CPUTiming.FetchCycles(0x02022260, 15, true);
            ctx.R1 = ctx.R4 << 16;
            ctx.R2 = (uint)((int)ctx.R1 >> 16);
            Memory.Write16(ctx.R0, (ushort)ctx.R2);
            ctx.R1 = Loads.Word(ctx.R13 + 28);
            Memory.Write8(ctx.R0 + 2, (byte)ctx.R3);
            // The first sample of the pair is stored, and sp+28 stays unchanged until both samples
            // are written.
            Memory.Write16(ctx.R1, (ushort)ctx.R2);
            // The same byte at r7 is read again for its high nibble. r7 moves on only after the
            // second sample.
            ctx.R1 = Memory.Read8(ctx.R7);
            ctx.R3 = Memory.Read8(ctx.R0 + 2);
            ctx.R2 = (uint)((int)ctx.R1 >> 4);
            ctx.R1 = 15;
            ctx.R1 = ctx.R1 & ctx.R2;
            ctx.R2 = 0;
            ctx.R4 = Loads.SignedHalfword(ctx.R0 + ctx.R2);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020223C0);
            ctx.R2 = 0x020E2A1C;
            ctx.R5 = ctx.R3 << 1;
            ctx.R6 = Loads.SignedHalfword(ctx.R2 + ctx.R5);
            ctx.R5 = 4;
            ctx.R2 = (uint)((int)ctx.R6 >> 3);
            ctx.Z = (ctx.R5 & ctx.R1) == 0;
            if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x02022280, true); goto l_02022280; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02022260, 1, true);
            ctx.R2 = ctx.R2 + ctx.R6;
        l_02022280:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02022280, 3, true);
            ctx.R5 = 2;
            ctx.Z = (ctx.R5 & ctx.R1) == 0;
            if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0202228A, true); goto l_0202228A; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02022280, 2, true);
            ctx.R5 = (uint)((int)ctx.R6 >> 1);
            ctx.R2 = ctx.R2 + ctx.R5;
        l_0202228A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02022280, 3, true);
            ctx.R5 = 1;
            ctx.Z = (ctx.R5 & ctx.R1) == 0;
            if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x02022294, true); goto l_02022294; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02022280, 2, true);
            ctx.R5 = (uint)((int)ctx.R6 >> 2);
            ctx.R2 = ctx.R2 + ctx.R5;
        l_02022294:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02022280, 3, true);
            ctx.R5 = 8;
            ctx.Z = (ctx.R5 & ctx.R1) == 0;
            if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x020222A4, true); goto l_020222A4; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02022280, 3, true) + CPUTiming.FetchCycles(0x020222A0, 1, true);
            ctx.R4 = ctx.R4 - ctx.R2;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020223C4);
            ctx.R2 = 0xFFFF8000;
            {
                uint diff = ctx.R4 - ctx.R2;
                ctx.N = (int)diff < 0;
                ctx.V = (int)((ctx.R4 ^ ctx.R2) & (ctx.R4 ^ diff)) < 0;
            }
            if (ctx.N == ctx.V) { Scheduler.Cycles += CPUTiming.JumpCycles(0x020222AE, true); goto l_020222AE; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020222A0, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020222AC, true);
            goto l_020222AC;
        l_020222A4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020222A0, 4, true);
            ctx.R4 = ctx.R4 + ctx.R2;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020223C8);
            ctx.R2 = 0x7FFF;
            {
                uint diff = ctx.R4 - ctx.R2;
                ctx.N = (int)diff < 0;
                ctx.Z = diff == 0;
                ctx.V = (int)((ctx.R4 ^ ctx.R2) & (ctx.R4 ^ diff)) < 0;
            }
            if (ctx.Z || ctx.N != ctx.V) { Scheduler.Cycles += CPUTiming.JumpCycles(0x020222AE, true); goto l_020222AE; }
        l_020222AC:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020222A0, 1, true);
            ctx.R4 = ctx.R2;
        l_020222AE:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020222A0, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020223CC);
            ctx.R2 = 0x020E2A0C;
            ctx.R1 = (uint)(sbyte)Memory.Read8(ctx.R2 + ctx.R1);
            ctx.R3 = ctx.R3 + ctx.R1;
            ctx.N = (int)ctx.R3 < 0;
            if (ctx.N)
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020222A0, 2, true);
                ctx.R3 = 0;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020222C0, true);
                goto l_020222C0;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020222BA, true);
        l_020222BA:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020222A0, 2, true);
            // cmp r3, #88
            {
                uint diff = ctx.R3 - 88;
                ctx.N = (int)diff < 0;
                ctx.Z = diff == 0;
                ctx.V = (int)((ctx.R3 ^ 88u) & (ctx.R3 ^ diff)) < 0;
            }
            if (ctx.Z || ctx.N != ctx.V) { Scheduler.Cycles += CPUTiming.JumpCycles(0x020222C0, true); goto l_020222C0; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020222A0, 1, true);
            ctx.R3 = 88;
        l_020222C0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020222C0, 16, true) + CPUTiming.FetchCycles(0x020222E0, 1, true);
            ctx.R1 = ctx.R4 << 16;
            ctx.R1 = (uint)((int)ctx.R1 >> 16);
            Memory.Write16(ctx.R0, (ushort)ctx.R1);
            ctx.R2 = Loads.Word(ctx.R13 + 28);
            Memory.Write8(ctx.R0 + 2, (byte)ctx.R3);
            ctx.R3 = ctx.R2 + 2;
            // The second sample goes to cursor+2. The cursor then moves 4 bytes and r12 moves 2
            // samples, so a cursor at buffer offset 40 ends at 44.
            Memory.Write16(ctx.R3, (ushort)ctx.R1);
            ctx.R1 = ctx.R12;
            ctx.R1 = ctx.R1 + 2;
            ctx.R2 = ctx.R2 + 4;
            ctx.R12 = ctx.R1;
            Memory.Write32(ctx.R13 + 28, ctx.R2);
            ctx.R1 = Loads.Word(ctx.R13 + 16);
            ctx.R2 = ctx.R12;
            // r7 moves one source byte per pair.
            ctx.R7 = ctx.R7 + 1;
            ctx.C = ctx.R2 >= ctx.R1;
            // The loop repeats while r12 is below the even end. For offset 38 and even end 136
            // that is 49 rounds and 98 samples.
            if (!ctx.C) { Scheduler.Cycles += CPUTiming.JumpCycles(0x020221FA, true); goto l_020221FA; }
        // An odd end sample is the low nibble of one more byte. It is decoded alone, and neither
        // cursor moves afterwards.
        l_020222E2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020222E0, 4, true);
            ctx.R1 = Loads.Word(ctx.R13 + 24);
            ctx.R2 = ctx.R12;
            {
                uint diff = ctx.R2 - ctx.R1;
                ctx.N = (int)diff < 0;
                ctx.Z = diff == 0;
                ctx.C = ctx.R2 >= ctx.R1;
                ctx.V = (int)((ctx.R2 ^ ctx.R1) & (ctx.R2 ^ diff)) < 0;
            }
            // r12 has reached the even end here, so only an odd end leaves one sample. End 137
            // decodes sample 136, and end 136 goes straight to FUN_02003984.
            if (ctx.C) { Scheduler.Cycles += CPUTiming.JumpCycles(0x02022352, true); goto l_02022352; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020222E0, 11, true) + CPUTiming.FetchCycles(0x02022300, 2, true);
            ctx.R2 = Memory.Read8(ctx.R7);
            ctx.R1 = 15;
            ctx.R3 = Memory.Read8(ctx.R0 + 2);
            ctx.R1 = ctx.R1 & ctx.R2;
            ctx.R2 = 0;
            // Here r3 is the step index, r4 the predictor and r5 the step, the same roles as in
            // the paired loop except for the step register.
            ctx.R4 = Loads.SignedHalfword(ctx.R0 + ctx.R2);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020223C0);
            ctx.R2 = 0x020E2A1C;
            ctx.R5 = ctx.R3 << 1;
            ctx.R5 = Loads.SignedHalfword(ctx.R2 + ctx.R5);
            ctx.R6 = 4;
            ctx.R2 = (uint)((int)ctx.R5 >> 3);
            ctx.Z = (ctx.R6 & ctx.R1) == 0;
            if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x02022306, true); goto l_02022306; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02022300, 1, true);
            ctx.R2 = ctx.R2 + ctx.R5;
        l_02022306:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02022300, 3, true);
            ctx.R6 = 2;
            ctx.Z = (ctx.R6 & ctx.R1) == 0;
            if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x02022310, true); goto l_02022310; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02022300, 2, true);
            ctx.R6 = (uint)((int)ctx.R5 >> 1);
            ctx.R2 = ctx.R2 + ctx.R6;
        l_02022310:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02022300, 3, true);
            ctx.R6 = 1;
            ctx.Z = (ctx.R6 & ctx.R1) == 0;
            if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0202231A, true); goto l_0202231A; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02022300, 2, true);
            ctx.R5 = (uint)((int)ctx.R5 >> 2);
            ctx.R2 = ctx.R2 + ctx.R5;
        l_0202231A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02022300, 3, true);
            ctx.R5 = 8;
            ctx.Z = (ctx.R5 & ctx.R1) == 0;
            if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0202232A, true); goto l_0202232A; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02022320, 4, true);
            ctx.R4 = ctx.R4 - ctx.R2;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020223C4);
            ctx.R2 = 0xFFFF8000;
            {
                uint diff = ctx.R4 - ctx.R2;
                ctx.N = (int)diff < 0;
                ctx.V = (int)((ctx.R4 ^ ctx.R2) & (ctx.R4 ^ diff)) < 0;
            }
            if (ctx.N == ctx.V) { Scheduler.Cycles += CPUTiming.JumpCycles(0x02022334, true); goto l_02022334; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02022320, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02022332, true);
            goto l_02022332;
        l_0202232A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02022320, 4, true);
            ctx.R4 = ctx.R4 + ctx.R2;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020223C8);
            ctx.R2 = 0x7FFF;
            {
                uint diff = ctx.R4 - ctx.R2;
                ctx.N = (int)diff < 0;
                ctx.Z = diff == 0;
                ctx.V = (int)((ctx.R4 ^ ctx.R2) & (ctx.R4 ^ diff)) < 0;
            }
            if (ctx.Z || ctx.N != ctx.V) { Scheduler.Cycles += CPUTiming.JumpCycles(0x02022334, true); goto l_02022334; }
        l_02022332:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02022320, 1, true);
            ctx.R4 = ctx.R2;
        l_02022334:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02022320, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020223CC);
            ctx.R2 = 0x020E2A0C;
            ctx.R1 = (uint)(sbyte)Memory.Read8(ctx.R2 + ctx.R1);
            {
                uint sum = ctx.R3 + ctx.R1;
                ctx.N = (int)sum < 0;
                ctx.V = (int)((ctx.R3 ^ sum) & (ctx.R1 ^ sum)) < 0;
                ctx.R3 = sum;
            }
            // The sum also sets N and V, but only N decides the lower clamp, as in the other two
            // paths.
            if (ctx.N)
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02022320, 2, true);
                ctx.R3 = 0;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02022346, true);
                goto l_02022346;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02022340, true);
        l_02022340:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02022340, 2, true);
            // cmp r3, #88
            {
                uint diff = ctx.R3 - 88;
                ctx.N = (int)diff < 0;
                ctx.Z = diff == 0;
                ctx.V = (int)((ctx.R3 ^ 88u) & (ctx.R3 ^ diff)) < 0;
            }
            if (ctx.Z || ctx.N != ctx.V) { Scheduler.Cycles += CPUTiming.JumpCycles(0x02022346, true); goto l_02022346; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02022340, 1, true);
            ctx.R3 = 88;
        l_02022346:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02022340, 6, true);
            ctx.R1 = ctx.R4 << 16;
            {
                uint extended = (uint)((int)ctx.R1 >> 16);
                ctx.N = (int)extended < 0;
                ctx.Z = extended == 0;
                ctx.C = (ctx.R1 & 0x8000u) != 0;
                ctx.R1 = extended;
            }
            Memory.Write16(ctx.R0, (ushort)ctx.R1);
            Memory.Write8(ctx.R0 + 2, (byte)ctx.R3);
            ctx.R0 = Loads.Word(ctx.R13 + 28);
            // The tail sample is written at sp+28 without storing a moved cursor, since no other
            // sample of this pass follows it.
            Memory.Write16(ctx.R0, (ushort)ctx.R1);
        l_02022352:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02022340, 3, true);
            // Each format-2 channel whose read succeeded ends here with the closing call on
            // 0x0211FAA4.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020223B8);
            ctx.R0 = 0x0211FAA4;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02003984, true);
            ctx.R14 = 0x02022359; Recomp.PushActiveCall(0x02022358); Funcs.FUN_02003984(ctx); Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02022358)) return;
        l_02022358:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02022340, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02022380, true);
            goto l_02022380;
        l_0202235A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02022340, 3, true) + CPUTiming.FetchCycles(0x02022360, 3, true);
            // This is reached with r1 holding this channel's cursor. sp+76 holds 280, so this
            // reads the flags word, and the shift by 25 tests bit 6.
            ctx.R2 = Loads.Word(ctx.R13 + 68);
            ctx.R0 = Loads.Word(ctx.R13 + 76);
            ctx.R0 = Loads.Word(ctx.R2 + ctx.R0);
            ctx.R0 = ctx.R0 << 25;
            uint _recompFused_4 = (uint)((int)ctx.R0 >> 31);
            ctx.Z = _recompFused_4 == 0;
            ctx.R0 = _recompFused_4;
            if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x02022372, true); goto l_02022372; }
            // With bit 6 (0x40) of the flags set, FUN_01FF98E8 gets this channel's output cursor,
            // 0 and the output byte count. Otherwise FUN_01FF9A60 gets channel 0's output at the
            // same offset, this channel's cursor and the same count.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02022360, 5, true);
            // The extra channel gets the same byte count, sp+36, as the channels that read data.
            // r1 still holds this channel's cursor from 0x020220D0.
            ctx.R2 = Loads.Word(ctx.R13 + 36);
            // add r0, r1, #0
            ctx.R0 = ctx.R1;
            ctx.C = false;
            ctx.V = false;
            // mov r1, #0
            ctx.R1 = 0;
            ctx.N = false;
            ctx.Z = true;
            Scheduler.Cycles += 2;
            ctx.R14 = 0x02022371; Recomp.PushActiveCall(0x02022370); Funcs.FUN_01FF98E8(ctx); Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02022370)) return;
        l_02022370:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02022360, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02022380, true);
            goto l_02022380;
        l_02022372:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02022360, 7, true);
            ctx.R0 = Loads.Word(ctx.R13 + 8);
            // r0 becomes channel 0's buffer plus the output offset, the region that channel 0
            // wrote earlier in this pass, while r1 is still this channel's cursor.
            ctx.R2 = Loads.Word(ctx.R0 + 20);
            ctx.R0 = Loads.Word(ctx.R13 + 60);
            {
                uint sum = ctx.R2 + ctx.R0;
                ctx.N = (int)sum < 0;
                ctx.Z = sum == 0;
                ctx.C = sum < ctx.R2;
                ctx.V = (int)((ctx.R2 ^ sum) & (ctx.R0 ^ sum)) < 0;
                ctx.R0 = sum;
            }
            ctx.R2 = Loads.Word(ctx.R13 + 36);
            Scheduler.Cycles += 2;
            // The resume address for this call is 0x02022380, the same label that all channel
            // paths rejoin.
            ctx.R14 = 0x02022381; Recomp.PushActiveCall(0x02022380); Funcs.FUN_01FF9A60(ctx); Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02022380)) return;
        // Every channel path, whether read, decoded, cleared or copied, rejoins here.
        l_02022380:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02022380, 8, true);
            // Next channel. The loop ends at arg+16 by a signed compare, re-read each time.
            ctx.R0 = Loads.Word(ctx.R13 + 12);
            ctx.R0 = ctx.R0 + 1;
            Memory.Write32(ctx.R13 + 12, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R13 + 8);
            ctx.R1 = Loads.Word(ctx.R0 + 16);
            // The index is stored to sp+12 before the compare so that the loop head can reload it.
            // With 2 channels the body runs for 0 and 1.
            ctx.R0 = Loads.Word(ctx.R13 + 12);
            {
                uint diff = ctx.R0 - ctx.R1;
                ctx.N = (int)diff < 0;
                ctx.V = (int)((ctx.R0 ^ ctx.R1) & (ctx.R0 ^ diff)) < 0;
            }
            // Signed less-than against the count, which is read again here.
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02022380, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020220D0, true);
                goto l_020220D0;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02022392, true);
        // Reached after the last channel, after a failed read and when the channel count is 0 or
        // less. r0 is left at 280 for the slot offsets below.
        l_02022392:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02022380, 7, true);
            ctx.R0 = 70;
            ctx.R1 = Loads.Word(ctx.R13 + 68);
            ctx.R0 = ctx.R0 << 2;
            ctx.R2 = Loads.Word(ctx.R1 + ctx.R0);
            ctx.R1 = ctx.R2 << 27;
            uint _recompFused_5 = (uint)((int)ctx.R1 >> 31);
            ctx.Z = _recompFused_5 == 0;
            ctx.R1 = _recompFused_5;
            // Within this method, bit 4 is left set at 0x02021FC0 only when the offset was
            // nonzero, so this branch follows the offset-as-count pass.
            if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x020223AA, true); goto l_020223AA; }
            // Bit 4 (0x10) marks a pass that started mid-block. It is cleared here, and the jump
            // to 0x02022410 skips the position update and the decrement of the remaining count.
            // The next pass therefore writes from the same output offset again, with the bit
            // clear.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020223A0, 5, true);
            ctx.R1 = 16;
            ctx.R2 = ctx.R2 & ~ctx.R1;
            ctx.R1 = Loads.Word(ctx.R13 + 68);
            Memory.Write32(ctx.R1 + ctx.R0, ctx.R2);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02022410, true);
            goto l_02022410;
        l_020223AA:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020223A0, 3, true);
            // When the loop flag at sp+64 is set, the position returns to stream+208. Otherwise it
            // moves on by the sample count at sp+40, not by the byte count: position 5000 with 300
            // samples becomes 5300.
            ctx.R1 = Loads.Word(ctx.R13 + 64);
            ctx.Z = ctx.R1 == 0;
            if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x020223D0, true); goto l_020223D0; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020223A0, 4, true);
            ctx.R1 = Loads.Word(ctx.R13 + 68);
            ctx.R1 = ctx.R1 + 208;
            // The value from stream+208 is stored into stream+360 below, so the next pass works
            // out its block from it.
            ctx.R2 = Loads.Word(ctx.R1);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020223DC, true);
            goto l_020223DC;
        l_020223D0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020223C0, 6, true);
            ctx.R2 = ctx.R0;
            ctx.R1 = Loads.Word(ctx.R13 + 68);
            // r2 = 280 + 80 = 360, the stream position. At 0x020223DC the new value is stored back
            // to the same slot.
            ctx.R2 = ctx.R2 + 80;
            ctx.R2 = Loads.Word(ctx.R1 + ctx.R2);
            ctx.R1 = Loads.Word(ctx.R13 + 40);
            // Adding the sample count rather than sp+36 keeps the position in samples for every
            // format: 100 format-2 samples add 100 even though they filled 200 bytes.
            ctx.R2 = ctx.R2 + ctx.R1;
        l_020223DC:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020223C0, 2, true) + CPUTiming.FetchCycles(0x020223E0, 16, true);
            ctx.R1 = Loads.Word(ctx.R13 + 68);
            // Commit the pass. The new position goes to stream+360, the output offset at sp+60
            // grows by the output bytes at sp+36, and the remaining count at sp+56 shrinks by the
            // same amount. With 1024 remaining and 600 produced, 424 remain and the next pass
            // writes from offset 600.
            ctx.R0 = ctx.R0 + 80;
            Memory.Write32(ctx.R1 + ctx.R0, ctx.R2);
            ctx.R1 = Loads.Word(ctx.R13 + 60);
            ctx.R0 = Loads.Word(ctx.R13 + 36);
            ctx.R0 = ctx.R1 + ctx.R0;
            Memory.Write32(ctx.R13 + 60, ctx.R0);
            ctx.R1 = Loads.Word(ctx.R13 + 56);
            ctx.R0 = Loads.Word(ctx.R13 + 36);
            ctx.R0 = ctx.R1 - ctx.R0;
            // sp+56 drops by the output bytes, so a format-1 or format-2 pass of 100 samples
            // removes 200 bytes.
            Memory.Write32(ctx.R13 + 56, ctx.R0);
            ctx.R1 = 70;
            ctx.R0 = Loads.Word(ctx.R13 + 68);
            ctx.R1 = ctx.R1 << 2;
            ctx.R0 = Loads.Word(ctx.R0 + ctx.R1);
            // Bit 5 is tested after the commit, so a pass that set it still counts its output and
            // advances the position.
            ctx.R0 = ctx.R0 << 26;
            uint _recompFused_6 = (uint)((int)ctx.R0 >> 31);
            ctx.Z = _recompFused_6 == 0;
            ctx.R0 = _recompFused_6;
            if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x02022410, true); goto l_02022410; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02022400, 5, true);
            ctx.R0 = Loads.Word(ctx.R13 + 68);
            // 280 + 44 = 324.
            ctx.R1 = ctx.R1 + 44;
            ctx.R0 = Loads.Word(ctx.R0 + ctx.R1);
            // cmp r0, #0
            ctx.N = (int)ctx.R0 < 0;
            ctx.Z = ctx.R0 == 0;
            ctx.C = true;
            ctx.V = false;
            if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x02022410, true); goto l_02022410; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02022400, 3, true);
            // FUN_02021E04 gets only the stream pointer in r0.
            ctx.R0 = Loads.Word(ctx.R13 + 68);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02021E04, true);
            // This runs after each pass that leaves bit 5 set, including the pass that set it, but
            // only while stream+324 is nonzero.
            ctx.R14 = 0x02022411; Recomp.PushActiveCall(0x02022410); Funcs.FUN_02021E04(ctx); Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02022410)) return;
        // Also reached from the bit-4 branch, which skips the commit, and when bit 5 is clear or
        // stream+324 is 0.
        l_02022410:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02022400, 3, true);
            // Passes repeat until sp+56 reaches 0. A pass that produced nothing (a failed read, or
            // a bit-4 pass) leaves the count unchanged, and the changed flags steer the next pass.
            ctx.R0 = Loads.Word(ctx.R13 + 56);
            ctx.Z = ctx.R0 == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02022400, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02021F30, true);
                goto l_02021F30;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02022418, true);
        // The callbacks run once per call, after the pass loop or directly when the requested
        // count or the fill's channel count is zero.
        l_02022418:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02022400, 4, true) + CPUTiming.FetchCycles(0x02022420, 2, true);
            // The completion callback at stream+316 (79 << 2) is skipped when it is 0.
            ctx.R1 = 79;
            ctx.R0 = Loads.Word(ctx.R13 + 68);
            ctx.R1 = ctx.R1 << 2;
            // r4 holds the callback address while r0-r3 are filled with arguments below.
            ctx.R4 = Loads.Word(ctx.R0 + ctx.R1);
            ctx.Z = ctx.R4 == 0;
            if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x02022450, true); goto l_02022450; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02022420, 4, true);
            ctx.R0 = ctx.R0 + 200;
            ctx.R0 = Memory.Read8(ctx.R0);
            ctx.Z = ctx.R0 == 0;
            if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x02022430, true); goto l_02022430; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02022420, 2, true);
            ctx.R0 = 0;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02022432, true);
            goto l_02022432;
        l_02022430:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02022420, 1, true);
            ctx.R0 = 1;
        l_02022432:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02022420, 7, true) + CPUTiming.FetchCycles(0x02022440, 8, true);
            // The fifth argument is 1 for any nonzero format byte and 0 for format 0. The sixth,
            // at sp+4, is stream+320 (5 << 6).
            Memory.Write32(ctx.R13, ctx.R0);
            ctx.R1 = 5;
            ctx.R0 = Loads.Word(ctx.R13 + 68);
            ctx.R1 = ctx.R1 << 6;
            ctx.R0 = Loads.Word(ctx.R0 + ctx.R1);
            ctx.R2 = Loads.Word(ctx.R13 + 8);
            // The ARM calling convention passes a fifth and sixth argument on the stack, so they
            // go to sp+0 and sp+4 at the bottom of the frame reserved at entry.
            Memory.Write32(ctx.R13 + 4, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R13 + 8);
            ctx.R1 = Loads.Word(ctx.R13 + 8);
            ctx.R3 = Loads.Word(ctx.R13 + 8);
            // The callback gets r0 = arg+12, r1 = the channel count at arg+16, r2 = the address of
            // the buffer pointer array at arg+20, and r3 = the requested bytes at arg+44.
            ctx.R0 = Loads.Word(ctx.R0 + 12);
            ctx.R1 = Loads.Word(ctx.R1 + 16);
            ctx.R3 = Loads.Word(ctx.R3 + 44);
            // add r2, #0x14
            {
                uint sum = ctx.R2 + 20;
                ctx.N = (int)sum < 0;
                ctx.Z = sum == 0;
                ctx.C = sum < ctx.R2;
                ctx.V = (int)((ctx.R2 ^ sum) & (20u ^ sum)) < 0;
                ctx.R2 = sum;
            }
            // blx r4
            ctx.R14 = 0x02022451;
            // A failed TryResumeAt after this call returns at once and skips the per-channel calls
            // and the flag store.
            Scheduler.Cycles += CPUTiming.JumpCycles(ctx.R4, (ctx.R4 & 1) != 0);
            Recomp.LookupFunc(ctx.R4)(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02022450)) return;
        l_02022450:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02022440, 5, true);
            // Next, FUN_02003BB8 runs once per channel with that channel's buffer pointer and
            // arg+44. A count of 0 or less skips it.
            ctx.R0 = Loads.Word(ctx.R13 + 8);
            ctx.R4 = 0;
            ctx.R0 = Loads.Word(ctx.R0 + 16);
            // cmp r0, #0
            ctx.N = (int)ctx.R0 < 0;
            ctx.Z = ctx.R0 == 0;
            ctx.V = false;
            if (ctx.Z || ctx.N != ctx.V) { Scheduler.Cycles += CPUTiming.JumpCycles(0x02022474, true); goto l_02022474; }
        l_0202245A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02022440, 3, true) + CPUTiming.FetchCycles(0x02022460, 5, true);
            Recomp.NoteBlock(ctx, 0x0202245A);
            if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x0202245A); }
            ctx.R0 = Loads.Word(ctx.R13 + 8);
            // r4 is the channel index kept across each call, and the buffer pointer is read from
            // arg+20 + index*4 on every round.
            ctx.R1 = ctx.R4 << 2;
            {
                uint sum = ctx.R0 + ctx.R1;
                ctx.N = (int)sum < 0;
                ctx.Z = sum == 0;
                ctx.C = sum < ctx.R0;
                ctx.V = (int)((ctx.R0 ^ sum) & (ctx.R1 ^ sum)) < 0;
                ctx.R0 = sum;
            }
            ctx.R1 = Loads.Word(ctx.R13 + 8);
            ctx.R0 = Loads.Word(ctx.R0 + 20);
            // arg+44 is passed whole to every channel, whatever the passes produced.
            ctx.R1 = Loads.Word(ctx.R1 + 44);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02003BB8, false);
            ctx.R14 = 0x0202246B; Recomp.PushActiveCall(0x0202246A); Funcs.FUN_02003BB8(ctx); Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202246A)) return;
        l_0202246A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02022460, 5, true);
            ctx.R0 = Loads.Word(ctx.R13 + 8);
            ctx.R4 = ctx.R4 + 1;
            ctx.R0 = Loads.Word(ctx.R0 + 16);
            {
                uint diff = ctx.R4 - ctx.R0;
                ctx.N = (int)diff < 0;
                ctx.V = (int)((ctx.R4 ^ ctx.R0) & (ctx.R4 ^ diff)) < 0;
            }
            // Signed less-than against the count, read again as in the fill loop.
            if (ctx.N != ctx.V) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0202245A, true); goto l_0202245A; }
        l_02022474:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02022460, 4, true);
            // Only when arg+12 is 0 is stream+288 (18 << 4) set to 1.
            ctx.R0 = Loads.Word(ctx.R13 + 8);
            ctx.R0 = Loads.Word(ctx.R0 + 12);
            // cmp r0, #0
            ctx.N = (int)ctx.R0 < 0;
            ctx.Z = ctx.R0 == 0;
            ctx.C = true;
            ctx.V = false;
            if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x02022486, true); goto l_02022486; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02022460, 2, true) + CPUTiming.FetchCycles(0x02022480, 3, true);
            ctx.R1 = 18;
            ctx.R0 = Loads.Word(ctx.R13 + 68);
            ctx.R2 = 1;
            {
                uint shifted = ctx.R1 << 4;
                ctx.N = (int)shifted < 0;
                ctx.Z = shifted == 0;
                ctx.C = (ctx.R1 & 0x10000000u) != 0;
                ctx.R1 = shifted;
            }
            // The 1 is stored as a full word at stream+288.
            Memory.Write32(ctx.R0 + ctx.R1, ctx.R2);
        l_02022486:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02022480, 2, true);
            // The 84-byte reserve is released before the pop, so popBase points at the saved r4.
            ctx.R13 = ctx.R13 + 84;
            // pop {r4-r7, r15}
            uint popBase = ctx.R13;
            // The saved registers are read back from the layout written at entry, r4 first.
            ctx.R4 = Memory.Read32(popBase);
            ctx.R5 = Memory.Read32(popBase + 4);
            ctx.R6 = Memory.Read32(popBase + 8);
            ctx.R7 = Memory.Read32(popBase + 12);
            // The fifth word is the saved lr. It is loaded as the return target, not into ctx.R14.
            uint popped_15_5_thumb = Memory.Read32(popBase + 16);
            // The saving for five consecutive loads is taken off Cycles, as after the push.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(popBase, 5, false);
            ctx.R13 = popBase + 20;
            // The jump is charged with the Thumb state from bit 0 of the popped value before that
            // value is matched against the caller's lr.
            Scheduler.Cycles += CPUTiming.JumpCycles(popped_15_5_thumb, (popped_15_5_thumb & 1) != 0);
            // A pop that returns to the caller's lr leaves normally. Any other target inside this
            // function goes to its label.
            if ((popped_15_5_thumb & ~1u) == in_lr) goto exit_02022488;
            // A popped address equal to the caller's lr has already gone to exit_02022488, so
            // these cases only match targets that differ from it.
            switch (popped_15_5_thumb & ~1u)
            {
                case 0x02021F22u: goto l_02021F22;
                case 0x02021F30u: goto l_02021F30;
                case 0x02021F4Au: goto l_02021F4A;
                case 0x02021F68u: goto l_02021F68;
                case 0x02021F6Au: goto l_02021F6A;
                case 0x02021F96u: goto l_02021F96;
                case 0x02021FA4u: goto l_02021FA4;
                case 0x02021FC0u: goto l_02021FC0;
                case 0x02021FDEu: goto l_02021FDE;
                case 0x02021FE4u: goto l_02021FE4;
                case 0x02022014u: goto l_02022014;
                case 0x02022024u: goto l_02022024;
                case 0x0202203Eu: goto l_0202203E;
                case 0x02022040u: goto l_02022040;
                case 0x02022044u: goto l_02022044;
                case 0x0202204Eu: goto l_0202204E;
                case 0x0202206Au: goto l_0202206A;
                case 0x0202206Cu: goto l_0202206C;
                case 0x02022072u: goto l_02022072;
                case 0x020220D0u: goto l_020220D0;
                case 0x020220EEu: goto l_020220EE;
                case 0x02022102u: goto l_02022102;
                case 0x0202211Au: goto l_0202211A;
                case 0x02022142u: goto l_02022142;
                case 0x02022144u: goto l_02022144;
                case 0x0202214Cu: goto l_0202214C;
                case 0x02022158u: goto l_02022158;
                case 0x02022172u: goto l_02022172;
                case 0x0202219Au: goto l_0202219A;
                case 0x020221A4u: goto l_020221A4;
                case 0x020221AEu: goto l_020221AE;
                case 0x020221BEu: goto l_020221BE;
                case 0x020221C6u: goto l_020221C6;
                case 0x020221C8u: goto l_020221C8;
                case 0x020221D4u: goto l_020221D4;
                case 0x020221DAu: goto l_020221DA;
                case 0x020221F2u: goto l_020221F2;
                case 0x020221FAu: goto l_020221FA;
                case 0x02022216u: goto l_02022216;
                case 0x02022220u: goto l_02022220;
                case 0x0202222Au: goto l_0202222A;
                case 0x0202223Au: goto l_0202223A;
                case 0x02022242u: goto l_02022242;
                case 0x02022244u: goto l_02022244;
                case 0x02022250u: goto l_02022250;
                case 0x02022256u: goto l_02022256;
                case 0x02022280u: goto l_02022280;
                case 0x0202228Au: goto l_0202228A;
                case 0x02022294u: goto l_02022294;
                case 0x020222A4u: goto l_020222A4;
                case 0x020222ACu: goto l_020222AC;
                case 0x020222AEu: goto l_020222AE;
                case 0x020222BAu: goto l_020222BA;
                case 0x020222C0u: goto l_020222C0;
                case 0x020222E2u: goto l_020222E2;
                case 0x02022306u: goto l_02022306;
                case 0x02022310u: goto l_02022310;
                case 0x0202231Au: goto l_0202231A;
                case 0x0202232Au: goto l_0202232A;
                case 0x02022332u: goto l_02022332;
                case 0x02022334u: goto l_02022334;
                case 0x02022340u: goto l_02022340;
                case 0x02022346u: goto l_02022346;
                case 0x02022352u: goto l_02022352;
                case 0x0202235Au: goto l_0202235A;
                case 0x02022372u: goto l_02022372;
                case 0x02022380u: goto l_02022380;
                case 0x02022392u: goto l_02022392;
                case 0x020223AAu: goto l_020223AA;
                case 0x020223D0u: goto l_020223D0;
                case 0x020223DCu: goto l_020223DC;
                case 0x02022410u: goto l_02022410;
                case 0x02022418u: goto l_02022418;
                case 0x02022430u: goto l_02022430;
                case 0x02022432u: goto l_02022432;
                case 0x02022450u: goto l_02022450;
                case 0x0202245Au: goto l_0202245A;
                case 0x02022474u: goto l_02022474;
                case 0x02022486u: goto l_02022486;
            }
            // The unsigned subtraction covers 0x02021EFA up to 0x02022489 (0x590 bytes). A target
            // in that range without a label throws. Lower addresses wrap to large values and take
            // the indirect jump.
            if ((popped_15_5_thumb & ~1u) - 0x02021EFAu < 0x590u)
                throw Recomp.JumpError("FUN_02021EF8", 0x02022488, popped_15_5_thumb);
            // The caller's lr is kept so TailJump can finish with the return expected by this
            // function's caller.
            uint popped_15_5_thumb_return_lr = ctx.R14;
            Recomp.IndirectJump(ctx, popped_15_5_thumb);
            // When TailJump returns, execution falls through to exit_02022488 and sets the Thumb
            // bit from the popped address.
            Recomp.TailJump(ctx, popped_15_5_thumb_return_lr, in_lr);
        // CPSR bit 5, the Thumb bit, is taken from bit 0 of the return address, as in an
        // interworking return.
        exit_02022488:
            ctx.WriteCPSR(ctx.CPSR & ~(1u << 5) | ((popped_15_5_thumb & 1u) << 5), 0xFF);
        }
        }
    }
}
