/*
 * Two Thumb routines run over a shared RecompContext, with each block adding its fetch, load and
 * branch cycles to Scheduler.Cycles and calling Recomp.HandleEvents once that count reaches
 * Scheduler.NextEvent. FUN_0203DDD4 walks an index from zero up to a bound it re-reads from
 * FUN_0203DDB4 on every pass. It counts the indices for which FUN_020C9E64 returns 1 and a byte in
 * a stack buffer handed to FUN_0203DD4C equals 1. FUN_0203DE1C looks up chained table entries from
 * an index in R0, tests them through three calls to FUN_020C9EE4, may store a halfword through R1,
 * and returns 1 or 0. Both keep saved registers on the emulated stack through Memory, and both can
 * be re-entered at a call's return label when Recomp has a pending resume.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Returns a count in R0. For each index R5 from 0 while R5 is signed-less than
            /// FUN_0203DDB4's result, it calls FUN_020C9E64 with R0=3 and R1=index. Only when that
            /// returns 1 does it call FUN_0203DD4C with R0=0x0219eb04, R1=index and R2=SP, then add
            /// one to R4 if the byte at SP+0x26 equals 1. Example: a bound of 3 where indices 0 and
            /// 2 pass both tests returns 2.
            /// </summary>
            public static void FUN_0203DDD4(RecompContext ctx)
            {
                Recomp.NoteEntry(0x0203ddd4);
                // Keeps the entry return address without its Thumb bit, so the final pop can tell
                // a normal return from a changed one.
                uint thumbTarget = (uint)ctx.R14 & ~1u;
                // On a pending resume the matching label is taken and the prologue is skipped, so
                // execution continues from whatever register state ctx holds at that moment.
                if (Recomp.HasPendingResume)
                {
                    // Each resume address is either the instruction after a call or a loop label;
                    // the first one TakePendingResume accepts picks the label.
                    if (Recomp.TakePendingResume(0x0203dde2)) goto loc_0203dde2;
                    if (Recomp.TakePendingResume(0x0203ddea)) goto loc_0203ddea;
                    if (Recomp.TakePendingResume(0x0203ddf8)) goto loc_0203ddf8;
                    if (Recomp.TakePendingResume(0x0203de00)) goto loc_0203de00;
                    if (Recomp.TakePendingResume(0x0203de02)) goto loc_0203de02;
                    if (Recomp.TakePendingResume(0x0203de08)) goto loc_0203de08;
                }
                // Charges the prologue block's fetches before it runs, so the event check can run
                // due scheduler work before any emulated state changes.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0203ddc0, 6, true)+ CPUTiming.FetchCycles(0x0203dde0, 1, true);
                Recomp.NoteBlock(ctx, 0x0203ddd4);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 0x0203ddd4);

                // push {r4-r7, lr}
                uint spD4 = ctx.R13;
                // Stores five words below SP, R4 at the lowest address and LR at the highest,
                // which is the order the final pop reads them back; SP moves only after all five
                // are written.
                uint addrD4 = spD4 - 20;
                Memory.Write32(addrD4, (uint)ctx.R4);
                Memory.Write32(addrD4 + 4, (uint)ctx.R5);
                Memory.Write32(addrD4 + 8, (uint)ctx.R6);
                Memory.Write32(addrD4 + 12, (uint)ctx.R7);
                Memory.Write32(addrD4 + 16, (uint)ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addrD4, 5, true);
                ctx.R13 = spD4 - 20;

                // Reserves 108 bytes of locals. R6 points 0x20 into them, so the byte tested after
                // FUN_0203DD4C lies at SP+0x26, inside the area whose base is passed as R2.
                ctx.R13 = ctx.R13 - 108; // 0x6c
                // R4 is the running count and R5 the index; both start at zero.
                ctx.R4 = 0;
                ctx.R5 = 0;
                {
                    // R7 stays 3 for the whole loop and is the first argument of FUN_020C9E64 on
                    // every pass.
                    var v = 0x03u;
                    ctx.N = (int)v < 0;
                    ctx.Z = v == 0;
                    ctx.R7 = v;
                }
                ctx.R6 = (uint)((int)ctx.R13 + (int)0x20u);
                // The loop is tested at the bottom: control jumps straight to the bound check, so
                // a bound of zero or less runs no body and returns 0.
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0203de02, true); goto loc_0203de02;
            // 0x0203dde2
            loc_0203dde2:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0203dde0, 4, true);
                Recomp.NoteBlock(ctx, 0x0203dde2);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 0x0203dde2);
                ctx.R0 = ctx.R7;
                // add r1, r5, 0
                var v24Dca = ((uint)ctx.R5 + (uint)0x00u);
                ctx.N = ((int)(v24Dca)) < 0;
                ctx.Z = v24Dca == 0;
                ctx.C = v24Dca < (uint)ctx.R5;
                ctx.V = (((((uint)ctx.R5 ^ v24Dca) & ((0x00u + 0) ^ v24Dca)) & 0x80000000u) != 0);
                ctx.R1 = (uint)v24Dca;
                // FUN_020c9e64
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020c9e64, true);
                // R14 gets the return address with bit 0 set for Thumb. PushActiveCall records the
                // call site so an unwind can come back to loc_0203ddea; if unwinding is not
                // resumed here, the method returns at once.
                ctx.R14 = 0x0203ddeb;
                Recomp.PushActiveCall(0x0203ddea);
                Funcs.FUN_020C9E64(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203ddea)) return;
            // 0x0203ddea
            loc_0203ddea:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0203dde0, 2, true);
                // cmp r0, 1
                var sDfa = (uint)ctx.R0 - (uint)0x01;
                // Only Z is computed because only the equality test reads it; any result other
                // than 1 skips to the index increment without counting.
                ctx.Z = sDfa == 0;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0203de00, true);
                    goto loc_0203de00;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0203dde0, 5, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0203de14);
                // R0 is a fixed address read as a word from the code area, and R2 = SP passes the
                // base of the 108-byte local area.
                ctx.R0 = 0x0219eb04;
                // add r1, r5, 0
                var v28D0e = (((uint)ctx.R5 + (uint)0x00u) + 0);
                ctx.N = ((int)(v28D0e)) < 0;
                ctx.Z = v28D0e == 0;
                ctx.C = v28D0e < (uint)ctx.R5;
                ctx.V = (((((uint)ctx.R5 ^ v28D0e) & ((0x00u + 0) ^ v28D0e)) & 0x80000000u) != 0);
                ctx.R1 = (uint)v28D0e;
                ctx.R2 = ctx.R13;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0203dd4c, true);
                ctx.R14 = 0x0203ddf9;
                Recomp.PushActiveCall(0x0203ddf8);
                Funcs.FUN_0203DD4C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203ddf8)) return;
            // 0x0203ddf8
            loc_0203ddf8:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0203dde0, 3, true);
                // ldrb r0, [r6, 6]
                ctx.R0 = Memory.Read8((uint)((int)ctx.R6 + (int)0x06u));
                // cmp r0, 1
                var sDy = (uint)ctx.R0 - (uint)0x01;
                // A byte other than 1 leaves the count unchanged; a byte equal to 1 adds one to
                // R4.
                ctx.Z = sDy == 0;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0203de00, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x0203dde0, 1, true);
                    var v33Dqx = ((uint)ctx.R4 + (uint)0x01u);
                    ctx.R4 = v33Dqx;
                }
            // 0x0203de00
            loc_0203de00:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0203de00, 1, true);
                // add r5, r5, 1
                var v4Ddy = ((uint)ctx.R5 + (uint)0x01u);
                ctx.N = ((int)(v4Ddy)) < 0;
                ctx.Z = v4Ddy == 0;
                ctx.C = v4Ddy < (uint)ctx.R5;
                ctx.V = (((((uint)ctx.R5 ^ v4Ddy) & (0x01u ^ v4Ddy)) & 0x80000000u) != 0);
                // The index grows by one on every pass, whether or not that index was counted.
                ctx.R5 = v4Ddy;
            // 0x0203de02
            loc_0203de02:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0203de00, 3, true);
                // ldr r0,[pc]
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0203de18);
                // The bound is fetched again on every pass by calling FUN_0203DDB4 with this fixed
                // address, so a bound that changes during the loop is seen at the next test.
                ctx.R0 = 0x0219e41c;
                // FUN_0203ddb4
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0203ddb4, true);
                ctx.R14 = 0x0203de09;
                Recomp.PushActiveCall(0x0203de08);
                Funcs.FUN_0203DDB4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203de08)) return;
            // 0x0203de08
            loc_0203de08:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0203de00, 2, true);
                // cmp r5, r0
                var sDmk = (uint)ctx.R5 - (uint)ctx.R0;
                // Signed less-than: the loop repeats while N differs from V, and Z and C are not
                // needed. Example: R5=2 and R0=3 give a negative difference with V clear, so the
                // body runs again; R5=3 gives zero and the loop ends.
                ctx.N = ((int)(sDmk)) < 0;
                ctx.V = ((((((uint)ctx.R5 ^ (uint)ctx.R0) >> 31) & 1) != 0) && (((((uint)ctx.R5 ^ sDmk) >> 31) & 1) != 0));
                if (!(((ctx.N ? 1u : 0u)) == ((ctx.V ? 1u : 0u))))
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0203dde2, true);
                    goto loc_0203dde2;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0203de00, 3, true) + 1;
                // return
                var v26Brg = ((uint)ctx.R4 + (uint)0x00u);
                ctx.N = ((int)(v26Brg)) < 0;
                ctx.Z = v26Brg == 0;
                ctx.C = v26Brg < (uint)ctx.R4;
                ctx.V = (((((uint)ctx.R4 ^ v26Brg) & ((0x00u + 0) ^ v26Brg)) & 0x80000000u) != 0);
                ctx.R0 = (uint)v26Brg;
                // Frees the 108-byte local area first, so the pop reads the five words saved by
                // the prologue.
                ctx.R13 = (uint)((int)ctx.R13 + (int)0x6cu);
                var spDo = (uint)ctx.R13;
                {
                    var pDo = spDo;
                    ctx.R4 = Memory.Read32(pDo);
                    ctx.R5 = Memory.Read32(pDo + 4);
                    ctx.R6 = Memory.Read32(pDo + 8);
                    ctx.R7 = Memory.Read32(pDo + 12);
                    var lrDo = Memory.Read32(pDo + 16);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(pDo, 5, false);
                    ctx.R13 = (uint)(spDo + 20);
                    Scheduler.Cycles += CPUTiming.JumpCycles(lrDo, (lrDo & 1)!=0);
                    // A popped return address that differs from the entry one is followed, first
                    // to one of this function's loop labels and otherwise through an indirect jump
                    // and a tail jump.
                    if ((lrDo & ~1u) != thumbTarget)
                    {
                        switch (lrDo & ~1u)
                        {
                            case 0x0203dde2: goto loc_0203dde2;
                            case 0x0203de00: goto loc_0203de00;
                            case 0x0203de02: goto loc_0203de02;
                        }

                    // Any other target inside this function's own address range has no label here
                    // and raises JumpError.
                    if ((lrDo & ~1u) >= 0x0203ddd6 && (lrDo & ~1u) <= 0x0203de1b)
                        throw Recomp.JumpError("FUN_0203DDD4", 0x0203de10, lrDo);

                        // TailJump receives the entry return address and the entry target captured
                        // at the top.
                        var origLr = ctx.R14;
                        Recomp.IndirectJump(ctx, lrDo);
                        Recomp.TailJump(ctx, origLr, thumbTarget);
                    }

                        // Sets CPSR bit 5 (Thumb state) from bit 0 of the return address and keeps
                        // the other bits.
                        ctx.WriteCPSR((ctx.CPSR & ~(uint)0x20) | (((uint)lrDo & 1u) << 5), 0xFF);
                }
            }

            /// <summary>
            /// Takes an index in R0 and a halfword destination in R1 that may be zero. Returns 1
            /// only when three checks pass: FUN_020C9EE4(12, entry byte 1) is not below entry byte
            /// 2; FUN_020C9EE4(entry halfword 4, 0) is non-zero, or that halfword is zero; and
            /// FUN_020C9EE4(0x21, R7) returns zero. Otherwise it returns 0. The store through R1
            /// happens before the third call, so it can take place even when 0 is returned.
            /// </summary>
            public static void FUN_0203DE1C(RecompContext ctx)
            {
                Recomp.NoteEntry(0x0203de1c);
                uint thumbTarget = (uint)ctx.R14 & ~1u;
                // As in the first routine, a pending resume jumps past the prologue to the label
                // after the matching call.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x0203de58)) goto loc_0203de58;
                    if (Recomp.TakePendingResume(0x0203de66)) goto loc_0203de66;
                    if (Recomp.TakePendingResume(0x0203de70)) goto loc_0203de70;
                    if (Recomp.TakePendingResume(0x0203de76)) goto loc_0203de76;
                    if (Recomp.TakePendingResume(0x0203de7e)) goto loc_0203de7e;
                    if (Recomp.TakePendingResume(0x0203de86)) goto loc_0203de86;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0203de00, 2, true) + CPUTiming.FetchCycles(0x0203de20, 16, true) + CPUTiming.FetchCycles(0x0203de40, 12, true);
                Recomp.NoteBlock(ctx, 0x0203de1c);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 0x0203de1c);

                // push {r3-r7, lr}
                uint sp1c = ctx.R13;
                // Six words are saved, R3 included, so every return restores R3 too. No locals are
                // reserved, so SP at each return equals this block's base.
                uint addr1c = sp1c - 24;
                Memory.Write32(addr1c, (uint)ctx.R3);
                Memory.Write32(addr1c + 4, (uint)ctx.R4);
                Memory.Write32(addr1c + 8, (uint)ctx.R5);
                Memory.Write32(addr1c + 12, (uint)ctx.R6);
                Memory.Write32(addr1c + 16, (uint)ctx.R7);
                Memory.Write32(addr1c + 20, (uint)ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr1c, 6, true);
                ctx.R13 = sp1c - 24;
                // R1 is moved into R5 because R1 is reused for table offsets; R5 is the
                // destination tested at loc_0203de70.
                ctx.R5 = ctx.R1;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0203de8c);
                ctx.R1 = 0x020e5f3c;
                // Entries at 0x020e5f3c are 8 bytes wide: shifting by 3 turns the index into a
                // byte offset, and R4 keeps the entry address for the reads at offsets 1, 2 and 4.
                // Example: index 5 gives offset 40, so the entry is at 0x020e5f64.
                ctx.R0 = (uint)(ctx.R0 << 3);
                // ldrb r2, [r1, r0]
                ctx.R2 = Memory.Read8((uint)((int)ctx.R1 + (int)ctx.R0));
                // add r4, r1, r0
                ctx.R4 = (uint)((int)ctx.R1 + (int)ctx.R0);
                ctx.R0 = 0x14;
                ctx.R1 = ctx.R2;
                // mul r1, r0, r1
                var vbDte = ctx.R0 * ctx.R1;
                ctx.R1 = vbDte;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0203de90);
                ctx.R0 = 0x020e7190;
                ctx.R2 = 0x0a;
                // ldrh r0, [r0, r1]
                ctx.R0 = Loads.Halfword(ctx.R0 + ctx.R1);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0203de94);
                ctx.R3 = 0x020e770e;
                ctx.R6 = ctx.R0;
                // mul r6, r2, r6
                var vu36 = ctx.R2 * ctx.R6;
                ctx.R6 = vu36;
                // ldrh r6, [r3, r6]
                ctx.R6 = Loads.Halfword(ctx.R3 + ctx.R6);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0203de98);
                ctx.R3 = 0x020e7192;
                // ldrh r1, [r3, r1]
                ctx.R1 = Loads.Halfword(ctx.R3 + ctx.R1);
                // sub r1, r1, 1
                var v3Dfg = (uint)((uint)ctx.R1 - (uint)0x01);
                // Subtracting one and then shifting left and right by 16 keeps only the low 16
                // bits, so a halfword of 0 becomes 0xFFFF rather than wrapping to a 32-bit value.
                ctx.R1 = v3Dfg;
                // lsl r1, r1, 0x10
                ctx.R1 = (uint)((uint)ctx.R1 << 0x10);
                // lsr r1, r1, 0x10
                ctx.R1 = (uint)((uint)ctx.R1 >> 0x10);
                // add r0, r0, r1
                var vw5Dfj = ctx.R0 + ctx.R1;
                // R0 becomes the first halfword plus the adjusted second one, and the add with 0
                // copies the sum into R1.
                ctx.R0 = vw5Dfj;
                // add r1, r0, 0
                var v6Dfl = ((uint)ctx.R0 + (uint)0x00u);
                ctx.C = v6Dfl < (uint)ctx.R0;
                ctx.V = (((((uint)ctx.R0 ^ v6Dfl) & ((0x00u + 0) ^ v6Dfl)) & 0x80000000u) != 0);
                ctx.R1 = (uint)v6Dfl;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0203de9c);
                ctx.R0 = 0x020e7710;
                // mul r1, r2, r1
                var v7Dfn = ctx.R2 * ctx.R1;
                // R7 takes the halfword at 0x020e7710 plus ten times the sum, which is offset 2 of
                // the 10-byte record the sum selects from 0x020e770e. Example: first=4 and
                // second=3 give sum 6 and read 0x020e7710+60.
                ctx.R1 = v7Dfn;
                // ldrh r7, [r0, r1]
                ctx.R7 = Loads.Halfword(ctx.R0 + ctx.R1);
                // ldrb r1, [r4, 1]
                ctx.R1 = Memory.Read8((uint)((int)ctx.R4 + (int)0x01u));
                // mov r0, 0xc
                {
                    var v9Dfq = 0x0cu;
                    ctx.N = ((int)(v9Dfq)) < 0;
                    ctx.Z = v9Dfq == 0;
                    ctx.R0 = v9Dfq;
                }
                // First check: FUN_020C9EE4 is called with R0=12 and R1=entry byte 1, and R4 to R7
                // are read after it returns.
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020c9ee4, true);
                ctx.R14 = 0x0203de59;
                Recomp.PushActiveCall(0x0203de58);
                Funcs.FUN_020C9EE4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203de58)) return;
            // 0x0203de58
            loc_0203de58:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0203de40, 3, true);
                // ldrb r1, [r4, 2]
                ctx.R1 = Memory.Read8((uint)((int)ctx.R4 + (int)0x02u));
                // cmp r0, r1
                var sEag = (uint)ctx.R0 - (uint)ctx.R1;
                // Unsigned compare: a result below entry byte 2 (carry clear) returns 0 at once
                // and skips the store. Example: a result of 3 against byte 5 returns 0, while a
                // result of 5 passes.
                ctx.C = ((uint)ctx.R0 >= (uint)ctx.R1);
                ctx.V = (((((uint)ctx.R0 ^ (uint)ctx.R1) >> 31) & 1) != 0) && (((((uint)ctx.R0 ^ sEag) >> 31) & 1)!=0);
                if (!(ctx.C))
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0203de86, true);
                    goto loc_0203de86;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0203de40, 1, true) + CPUTiming.FetchCycles(0x0203de60, 3, true);
                // Second check: FUN_020C9EE4 is called with the entry halfword at offset 4 and 0.
                ctx.R0 = Loads.Halfword(ctx.R4 + 4u);
                // mov r1, 0
                var v13Eah = 0x00u;
                ctx.N = ((int)(v13Eah)) < 0;
                ctx.Z = v13Eah == 0;
                ctx.R1 = (uint)v13Eah;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020c9ee4, true);
                ctx.R14 = 0x0203de67;
                Recomp.PushActiveCall(0x0203de66);
                Funcs.FUN_020C9EE4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203de66)) return;
            // 0x0203de66
            loc_0203de66:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0203de60, 2, true);
                // cmp r0, 0
                var sEeu = (uint)ctx.R0 - (uint)0x00u;
                ctx.Z = sEeu == 0;
                // A non-zero result passes. A zero result passes only if the halfword at offset 4,
                // read again from the entry, is itself zero; otherwise 0 is returned.
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0203de70, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x0203de60, 3, true);
                    ctx.R0 = Loads.Halfword(ctx.R4 + 4u);
                    // cmp r0, 0
                    var v15Eev = (uint)ctx.R0 - (uint)0x00u;
                    ctx.Z = v15Eev == 0;
                    ctx.C = (uint)ctx.R0 >= 0x00u;
                    ctx.V = (((((uint)ctx.R0 ^ 0x00u) & ((uint)ctx.R0 ^ v15Eev)) & 0x80000000u) != 0);
                    if (!ctx.Z)
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x0203de86, true);
                        goto loc_0203de86;
                    }
                }
            // 0x0203de70
            loc_0203de70:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0203de60, 2, true);
                // cmp r5, 0
                var sEff = (uint)ctx.R5 - (uint)0x00u;
                ctx.Z = sEff == 0;
                // R5 zero means no destination and the store is skipped; otherwise the low 16 bits
                // of R6 are written there.
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0203de76, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x0203de60, 1, true);
                    Memory.Write16(ctx.R5, (ushort)ctx.R6);
                }
            // 0x0203de76
            loc_0203de76:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0203de60, 4, true);
                // mov r0, 0x21
                ctx.R0 = 0x21;
                // add r1, r7, 0
                var vEga = ((uint)ctx.R7 + (uint)0x00u);
                ctx.N = ((int)(vEga)) < 0;
                ctx.Z = vEga == 0;
                ctx.C = vEga < (uint)ctx.R7;
                ctx.V = (((((uint)ctx.R7 ^ vEga) & ((0x00u + 0) ^ vEga)) & 0x80000000u) != 0);
                ctx.R1 = (uint)vEga;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020c9ee4, true);
                ctx.R14 = 0x0203de7f;
                Recomp.PushActiveCall(0x0203de7e);
                Funcs.FUN_020C9EE4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203de7e)) return;
            // 0x0203de7e
            loc_0203de7e:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0203de60, 1, true) + CPUTiming.FetchCycles(0x0203de80, 1, true);
                // cmp r0, 0
                var sEhw = (uint)ctx.R0 - (uint)0x00u;
                ctx.Z = sEhw == 0;
                ctx.C = (uint)ctx.R0 >= 0x00u;
                ctx.V = (((((uint)ctx.R0 ^ 0x00u) & ((uint)ctx.R0 ^ sEhw)) & 0x80000000u) != 0);
                // A zero result yields 1; any other result falls through to loc_0203de86 and
                // yields 0.
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x0203de80, 2, true) + 1;
                    // mov r0, 1
                    ctx.R0 = 0x01;
                    {
                        // The flag writes mirror a flag-setting move and leave R0 unchanged.
                        var v27Fvw = ctx.R0;
                        ctx.N = ((int)(v27Fvw)) < 0;
                        ctx.Z = v27Fvw == 0;
                        ctx.R0 = (uint)v27Fvw;
                    }
                    // return
                    var spEig = (uint)ctx.R13;
                    {
                        // No locals were reserved, so the saved block starts at SP, and the six
                        // words come back in push order with R3 first.
                        var pEig = spEig;
                        ctx.R3 = Memory.Read32(pEig);
                        ctx.R4 = Memory.Read32(pEig + 4);
                        ctx.R5 = Memory.Read32(pEig + 8);
                        ctx.R6 = Memory.Read32(pEig + 12);
                        ctx.R7 = Memory.Read32(pEig + 16);
                        var lrEig = Memory.Read32(pEig + 20);
                        Scheduler.Cycles -= CPUTiming.SequentialSaving(pEig, 6, false);
                        ctx.R13 = (uint)(spEig + 24);
                        Scheduler.Cycles += CPUTiming.JumpCycles(lrEig, (lrEig & 1)!=0);
                        // As in the other returns, a changed return address goes to a label,
                        // raises an in-range JumpError, or becomes an indirect jump and a tail
                        // jump.
                        if ((lrEig & ~1u) != thumbTarget)
                        {
                            switch (lrEig & ~1u)
                            {
                                case 0x0203de70: goto loc_0203de70;
                                case 0x0203de76: goto loc_0203de76;
                                case 0x0203de86: goto loc_0203de86;
                            }

                    if ((lrEig & ~1u) >= 0x0203de1e && (lrEig & ~1u) <= 0x0203de9f)
                        throw Recomp.JumpError("FUN_0203DE1C", 0x0203de84, lrEig);

                            var origLr = ctx.R14;
                            Recomp.IndirectJump(ctx, lrEig);
                            Recomp.TailJump(ctx, origLr, thumbTarget);
                    }

                        ctx.WriteCPSR((ctx.CPSR & ~(uint)0x20) | (((uint)lrEig & 1u) << 5), 0xFF);
                    // Returning here keeps control from falling into the path that yields 0.
                    return;
                    }
                }
                // A non-zero third result charges the branch and falls into the 0 result path,
                // which both early failures also jump to.
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0203de86, true);
            // 0x0203de86
            loc_0203de86:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0203de80, 2, true) + 1;
                // mov r0, 0
                ctx.R0 = 0x00;
                {
                    // Same flag mirroring as the 1 result path; R0 stays 0.
                    var v27Fvw = ctx.R0;
                    ctx.N = ((int)(v27Fvw)) < 0;
                    ctx.Z = v27Fvw == 0;
                    ctx.R0 = (uint)v27Fvw;
                }
                // return
                var spEio = (uint)ctx.R13;
                {
                    // Restores the six saved words in push order and then moves SP past them.
                    var pEio = spEio;
                    ctx.R3 = Memory.Read32(pEio);
                    ctx.R4 = Memory.Read32(pEio + 4);
                    ctx.R5 = Memory.Read32(pEio + 8);
                    ctx.R6 = Memory.Read32(pEio + 12);
                    ctx.R7 = Memory.Read32(pEio + 16);
                    var lrEio = Memory.Read32(pEio + 20);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(pEio, 6, false);
                    ctx.R13 = (uint)(spEio + 24);
                    Scheduler.Cycles += CPUTiming.JumpCycles(lrEio, (lrEio & 1)!=0);
                    if ((lrEio & ~1u) != thumbTarget)
                    {
                        switch (lrEio & ~1u)
                        {
                            case 0x0203de70: goto loc_0203de70;
                            case 0x0203de76: goto loc_0203de76;
                            case 0x0203de86: goto loc_0203de86;
                        }

                    // The range check covers this function's own addresses; the reported site here
                    // is the return that yields 0.
                    if ((lrEio & ~1u) >= 0x0203de1e && (lrEio & ~1u) <= 0x0203de9f)
                        throw Recomp.JumpError("FUN_0203DE1C", 0x0203de88, lrEio);

                        var origLr = ctx.R14;
                        Recomp.IndirectJump(ctx, lrEio);
                        Recomp.TailJump(ctx, origLr, thumbTarget);
                    }

                        ctx.WriteCPSR((ctx.CPSR & ~(uint)0x20) | (((uint)lrEio & 1u) << 5), 0xFF);
                    }
            }
        }
    }
}
