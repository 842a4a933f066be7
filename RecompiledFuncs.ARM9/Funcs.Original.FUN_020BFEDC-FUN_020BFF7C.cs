/*
 * Three routines each take a block address in R0, write the same three constant words at offsets
 * 0, 68 and 148, call helpers on the block and on its field at offset 300, and hand the block
 * address back in R0. FUN_020BFEDC also reads R1 as a flag, stores it into bit 1 of the halfword
 * at offset 480, and zeroes the fields at 448, 476 and 484. The other two routines pass the block
 * through a fixed chain of three or four calls. Each routine follows the same frame: push
 * registers below R13, add cycles to Scheduler.Cycles and service due events, make calls that can
 * be re-entered at the labels after them, then pop the saved return address and either return,
 * tail-jump, or throw JumpError for a jump into its own body. The RecompContext registers and
 * flags, Memory and the scheduler's cycle counter are the only state they share.
 */
using LibRecomp;
using LibRecomp.ARM9;
using RecompiledFuncs.ARM9;
using NTRModern.ARM9;
namespace RecompiledFuncs.ARM9 { public static partial class Funcs { public static partial class Original {
        // 0x020BFEDC .. 0x020BFF3C (96 bytes) [FUN_020BFEDC]
        public static void FUN_020BFEDC(RecompContext ctx) {
            Recomp.NoteEntry(0x020BFEDC);
            // The caller's return address with bit 0 cleared; the exit code compares the popped
            // address against it to tell a plain return from a jump elsewhere.
            uint __ent0 = ctx.R14 & ~1u;
            // On a pending resume, control skips the prologue and re-enters just after the call
            // whose return address matches. Registers are taken as ctx already holds them, and the
            // frame is not pushed again.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x020BFEE6)) goto __r0;
                if (Recomp.TakePendingResume(0x020BFF00)) goto __r1;
                if (Recomp.TakePendingResume(0x020BFF08)) goto __r2;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020BFEC0u, 2, true) + CPUTiming.FetchCycles(0x020BFEE0u, 3, true);
            Recomp.NoteBlock(ctx, 0x020BFEDC);
            // Events are serviced only at block entry, once the accumulated cycles reach the
            // scheduler's next event time.
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020BFEDC);
            {uint __osp = ctx.R13; uint __osa = __osp - 16; Memory.Write32(__osa, (ctx.R3)); Memory.Write32(__osa + 4, (ctx.R4)); Memory.Write32(__osa + 8, (ctx.R5)); Memory.Write32(__osa + 12, (ctx.R14)); Scheduler.Cycles -= CPUTiming.SequentialSaving(__osa, 4, true); ctx.R13 = __osp - 16; }
            // R5 keeps the block address across both calls, because R0 is overwritten by the calls
            // and by the constants loaded below.
            ctx.R5 = ctx.R0;
            { uint __a = ctx.R1, __b = 0u, __r = __a + __b + (uint)(0); ctx.N = (int)__r < 0; ctx.Z = __r == 0; ctx.C = __r < __a; ctx.V = (int)(((__a ^ __r) & (__b ^ __r)) & 0x80000000u) != 0; ctx.R4 = __r; }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020BEC78u, true);
            // The return address has bit 0 set, marking a Thumb caller; the resume check after the
            // call uses the same address with the bit cleared.
            ctx.R14 = 0x020BFEE7u;
            Recomp.PushActiveCall(0x020BFEE6u);
            FUN_020BEC78(ctx);
            Recomp.PopActiveCall();
            // If an unwind is in progress and cannot resume at this call site, the routine returns
            // at once without popping its frame or restoring R13.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020BFEE6u)) return;
            __r0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020BFEE0u, 13, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020BFF34u);
            // The literal words are charged as reads from 0x020BFF34, 0x020BFF38 and 0x020BFF3C,
            // but their values are loaded here as immediates.
            ctx.R0 = 0x0210CC18u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020BFF38u);
            ctx.R1 = 0x0210CC88u;
            Memory.Write32(ctx.R5 + 0, (ctx.R0));
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020BFF3Cu);
            ctx.R0 = 0x0210CC5Cu;
            Memory.Write32(ctx.R5 + 68, (ctx.R0));
            ctx.R0 = ctx.R5;
            // Offset 148 receives the second constant, which R1 has held since the literal load
            // above.
            ctx.R0 = ctx.R0 + 148;
            Memory.Write32(ctx.R0, (ctx.R1));
            // 75 << 2 = 300, so FUN_0202B9BC receives block + 300 in R0.
            ctx.R0 = 75;
            ctx.R0 = ctx.R0 << 2;
            { uint __a = ctx.R5, __b = ctx.R0, __r = __a + __b + (uint)(0); ctx.N = (int)__r < 0; ctx.Z = __r == 0; ctx.C = __r < __a; ctx.V = (int)(((__a ^ __r) & (__b ^ __r)) & 0x80000000u) != 0; ctx.R0 = __r; }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202B9BCu, true);
            ctx.R14 = 0x020BFF01u;
            Recomp.PushActiveCall(0x020BFF00u);
            FUN_0202B9BC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020BFF00u)) return;
            __r1:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020BFF00u, 3, true);
            // R3 ends as 1 when the flag in R4 is nonzero and 0 when it is zero; for example, R1 =
            // 5 on entry gives R3 = 1.
            ctx.R3 = 1;
            { uint __a = ctx.R4; ctx.Z = __a == 0; }
            bool __fc0 = !ctx.Z;
            // A taken branch (flag nonzero) is charged jump cycles. The fall-through is charged
            // one fetch instead and clears R3.
            if (__fc0) Scheduler.Cycles += CPUTiming.JumpCycles(0x020BFF08u, true);
            if (!__fc0) {
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020BFF00u, 1, true);
            ctx.R3 = 0;
            }
            // __r2 is also the target of the loop's continue, so the tail can run again with
            // whatever R3 and R5 the pop restored.
            __r2:
            uint __lr;
            // The body runs once per entry, and again only when the popped return address is
            // 0x020BFF08. Other mismatched addresses throw JumpError inside
            // 0x020BFEDE..0x020BFF3F, because the unsigned difference is below 98. Outside that
            // range they go to IndirectJump and then TailJump.
            do {
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020BFF00u, 12, true) + CPUTiming.FetchCycles(0x020BFF20u, 9, true);
            // 30 << 4 = 480. The halfword at block + 480 is read, and the offsets 476, 448 and 484
            // below come from 480 by -4, -32 and +4.
            ctx.R1 = 30;
            ctx.R1 = ctx.R1 << 4;
            { uint __a = ctx.R5, __b = ctx.R1, __r = __a + __b + (uint)(0); ctx.R2 = Loads.Halfword(__r); }
            ctx.R0 = 2;
            { uint __a = ctx.R2, __b = ~ctx.R0, __r = __a & __b; ctx.R2 = __r; }
            // Keeps only bit 0 of R3 and moves it to bit 1. R3 = 1 gives 0x80000000 after << 31
            // and 2 after >> 30, while R3 = 0 gives 0. Counts of 32 or more would yield 0, but
            // these constants stay below that.
            ctx.R0 = ctx.R3 << 16;
            ctx.R0 = ctx.R0 >> 16;
            { uint __a = ctx.R0, __b = 31; int __sh = (int)__b & 0xFF; uint __r = __sh==0?__a:(__sh<32?__a<<__sh:0); ctx.R0 = __r; }
            { uint __a = ctx.R0, __b = 30; int __sh = (int)__b & 0xFF; uint __r = __sh==0?__a:(__sh<32?__a>>__sh:0); ctx.R0 = __r; }
            { uint __a = ctx.R0, __b = ctx.R2, __r = __a | __b; ctx.R0 = __r; }
            // Writes the merged halfword back, so only bit 1 changes and the other 15 bits keep
            // their loaded values.
            Memory.Write16(ctx.R5 + ctx.R1, (ushort)(ctx.R0));
            // R2 = 0 zeroes the word at block + 476, the word at block + 448 and the halfword at
            // block + 484, in that order.
            ctx.R2 = 0;
            ctx.R0 = ctx.R1;
            ctx.R0 = ctx.R0 - 4;
            { uint __a = ctx.R5, __b = ctx.R0, __r = __a + __b + (uint)(0); Memory.Write32(__r, (ctx.R2)); }
            ctx.R0 = ctx.R1;
            ctx.R0 = ctx.R0 - 32;
            { uint __a = ctx.R5, __b = ctx.R0, __r = __a + __b + (uint)(0); Memory.Write32(__r, (ctx.R2)); }
            ctx.R0 = ctx.R1;
            ctx.R0 = ctx.R0 + 4;
            { uint __a = ctx.R5, __b = ctx.R0, __r = __a + __b + (uint)(0); Memory.Write16(__r, (ushort)(ctx.R2)); }
            { uint __a = ctx.R5, __b = 0u, __r = __a + __b + (uint)(0); ctx.N = (int)__r < 0; ctx.Z = __r == 0; ctx.C = __r < __a; ctx.V = (int)(((__a ^ __r) & (__b ^ __r)) & 0x80000000u) != 0; ctx.R0 = __r; }
            { uint __osp = ctx.R13; uint __osa = __osp; ctx.R3 = Memory.Read32(__osa + 0); ctx.R4 = Memory.Read32(__osa + 4); ctx.R5 = Memory.Read32(__osa + 8); __lr = Memory.Read32(__osa + 12); Scheduler.Cycles -= CPUTiming.SequentialSaving(__osa, 4, false); ctx.R13 = __osp + 16; Scheduler.Cycles += CPUTiming.JumpCycles(__lr, (__lr & 1) != 0); if ((__lr & ~1u) != __ent0) { if ((__lr & ~1u) == 0x020BFF08u) { continue; } if (((__lr & ~1u) - (0x020BFEDEu)) < 98) throw Recomp.JumpError("FUN_020BFEDC", 0x020BFF30u, __lr); uint __ret = ctx.R14; Recomp.IndirectJump(ctx, __lr); Recomp.TailJump(ctx, __ret, __ent0); } break; }
            } while (true);
            // The T bit (bit 5) follows the low bit of the return address, so the state matches the
            // return address.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (((__lr & 1) << 5)), 0xFF);
        } // FUN_020BFEDC

        // 0x020BFF40 .. 0x020BFF78 (56 bytes) [FUN_020BFF40]
        public static void FUN_020BFF40(RecompContext ctx) {
            Recomp.NoteEntry(0x020BFF40);
            // Serves the same exit comparison as in FUN_020BFEDC.
            uint __ent0 = ctx.R14 & ~1u;
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x020BFF5A)) goto __r0;
                if (Recomp.TakePendingResume(0x020BFF64)) goto __r1;
                if (Recomp.TakePendingResume(0x020BFF6A)) goto __r2;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020BFF40u, 13, true);
            Recomp.NoteBlock(ctx, 0x020BFF40);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020BFF40);
            {uint __osp = ctx.R13; uint __osa = __osp - 8; Memory.Write32(__osa, (ctx.R4)); Memory.Write32(__osa + 4, (ctx.R14)); Scheduler.Cycles -= CPUTiming.SequentialSaving(__osa, 2, true); ctx.R13 = __osp - 8; }
            // Only R4 and LR are saved here, and R4 holds the block address across all three
            // calls.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020BFF70u);
            ctx.R1 = 0x0210CC18u;
            ctx.R4 = ctx.R0;
            Memory.Write32(ctx.R4 + 0, (ctx.R1));
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020BFF74u);
            ctx.R1 = 0x0210CC5Cu;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020BFF78u);
            ctx.R2 = 0x0210CC88u;
            Memory.Write32(ctx.R4 + 68, (ctx.R1));
            ctx.R1 = ctx.R4;
            { uint __a = ctx.R1, __b = 148u, __r = __a + __b + (uint)(0); ctx.C = __r < __a; ctx.V = (int)(((__a ^ __r) & (__b ^ __r)) & 0x80000000u) != 0; ctx.R1 = __r; }
            // The add before this sets only C and V. N and Z come from R1 = 0 below, so
            // FUN_020C0A34 is entered with Z set, N clear, R0 the block and R1 zero.
            Memory.Write32(ctx.R1, (ctx.R2));
            ctx.R1 = 0;
            ctx.N = (int)(ctx.R1) < 0;
            ctx.Z = ctx.R1 == 0;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020C0A34u, true);
            ctx.R14 = 0x020BFF5Bu;
            Recomp.PushActiveCall(0x020BFF5Au);
            FUN_020C0A34(ctx);
            Recomp.PopActiveCall();
            // Each of the three calls has its own resume label right after it, which matches the
            // three TakePendingResume checks at entry.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020BFF5Au)) return;
            __r0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020BFF40u, 3, true) + CPUTiming.FetchCycles(0x020BFF60u, 2, true);
            // 75 << 2 = 300 again. FUN_0202BA0C gets block + 300, the field that FUN_020BFEDC
            // passes to FUN_0202B9BC instead.
            ctx.R0 = 75;
            ctx.R0 = ctx.R0 << 2;
            { uint __a = ctx.R4, __b = ctx.R0, __r = __a + __b + (uint)(0); ctx.N = (int)__r < 0; ctx.Z = __r == 0; ctx.C = __r < __a; ctx.V = (int)(((__a ^ __r) & (__b ^ __r)) & 0x80000000u) != 0; ctx.R0 = __r; }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202BA0Cu, true);
            ctx.R14 = 0x020BFF65u;
            Recomp.PushActiveCall(0x020BFF64u);
            FUN_0202BA0C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020BFF64u)) return;
            __r1:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020BFF60u, 3, true);
            { uint __a = ctx.R4, __b = 0u, __r = __a + __b + (uint)(0); ctx.N = (int)__r < 0; ctx.Z = __r == 0; ctx.C = __r < __a; ctx.V = (int)(((__a ^ __r) & (__b ^ __r)) & 0x80000000u) != 0; ctx.R0 = __r; }
            // R0 was reset to the block by the flag-setting copy just above, so FUN_020BEF2C works
            // on the block itself rather than on offset 300.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020BEF2Cu, true);
            ctx.R14 = 0x020BFF6Bu;
            Recomp.PushActiveCall(0x020BFF6Au);
            FUN_020BEF2C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020BFF6Au)) return;
            __r2:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020BFF60u, 2, true);
            { uint __a = ctx.R4, __b = 0u, __r = __a + __b + (uint)(0); ctx.N = (int)__r < 0; ctx.Z = __r == 0; ctx.C = __r < __a; ctx.V = (int)(((__a ^ __r) & (__b ^ __r)) & 0x80000000u) != 0; ctx.R0 = __r; }
            // The exit reloads R4 and returns the block in R0. A popped address in
            // 0x020BFF42..0x020BFF7B (difference below 58) throws JumpError, and with no loop here
            // no address inside the body is accepted.
            uint __lr;
            {uint __osp = ctx.R13; uint __osa = __osp; ctx.R4 = Memory.Read32(__osa + 0); __lr = Memory.Read32(__osa + 4); Scheduler.Cycles -= CPUTiming.SequentialSaving(__osa, 2, false); ctx.R13 = __osp + 8; Scheduler.Cycles += CPUTiming.JumpCycles(__lr, (__lr & 1) != 0); if ((__lr & ~1u) != __ent0) { if (((__lr & ~1u) - (0x020BFF42u)) < 58) throw Recomp.JumpError("FUN_020BFF40", 0x020BFF6Cu, __lr); uint __ret = ctx.R14; Recomp.IndirectJump(ctx, __lr); Recomp.TailJump(ctx, __ret, __ent0); } }
            // The T bit follows the low bit of the return address after the return or tail jump.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (((__lr & 1) << 5)), 0xFF);
            return;
        } // FUN_020BFF40

        // 0x020BFF7C .. 0x020BFFB8 (60 bytes) [FUN_020BFF7C]
        public static void FUN_020BFF7C(RecompContext ctx) {
            Recomp.NoteEntry(0x020BFF7C);
            // Four resume checks, one for the return address of each of the four calls below.
            uint __ent0 = ctx.R14 & ~1u;
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x020BFF96)) goto __r0;
                if (Recomp.TakePendingResume(0x020BFFA0)) goto __r1;
                if (Recomp.TakePendingResume(0x020BFFA6)) goto __r2;
                if (Recomp.TakePendingResume(0x020BFFAC)) goto __r3;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020BFF60u, 2, true) + CPUTiming.FetchCycles(0x020BFF80u, 11, true);
            Recomp.NoteBlock(ctx, 0x020BFF7C);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020BFF7C);
            {uint __osp = ctx.R13; uint __osa = __osp - 8; Memory.Write32(__osa, (ctx.R4)); Memory.Write32(__osa + 4, (ctx.R14)); Scheduler.Cycles -= CPUTiming.SequentialSaving(__osa, 2, true); ctx.R13 = __osp - 8; }
            // The header matches FUN_020BFF40: constants at offsets 0, 68 and 148, then
            // FUN_020C0A34 with R1 = 0 and N and Z set from that zero.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020BFFB0u);
            ctx.R1 = 0x0210CC18u;
            ctx.R4 = ctx.R0;
            Memory.Write32(ctx.R4 + 0, (ctx.R1));
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020BFFB4u);
            ctx.R1 = 0x0210CC5Cu;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020BFFB8u);
            ctx.R2 = 0x0210CC88u;
            Memory.Write32(ctx.R4 + 68, (ctx.R1));
            ctx.R1 = ctx.R4;
            { uint __a = ctx.R1, __b = 148u, __r = __a + __b + (uint)(0); ctx.C = __r < __a; ctx.V = (int)(((__a ^ __r) & (__b ^ __r)) & 0x80000000u) != 0; ctx.R1 = __r; }
            Memory.Write32(ctx.R1, (ctx.R2));
            ctx.R1 = 0;
            ctx.N = (int)(ctx.R1) < 0;
            ctx.Z = ctx.R1 == 0;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020C0A34u, true);
            ctx.R14 = 0x020BFF97u;
            Recomp.PushActiveCall(0x020BFF96u);
            FUN_020C0A34(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020BFF96u)) return;
            __r0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020BFF80u, 5, true);
            // 75 << 2 = 300, so FUN_0202BA0C again receives block + 300.
            ctx.R0 = 75;
            ctx.R0 = ctx.R0 << 2;
            { uint __a = ctx.R4, __b = ctx.R0, __r = __a + __b + (uint)(0); ctx.N = (int)__r < 0; ctx.Z = __r == 0; ctx.C = __r < __a; ctx.V = (int)(((__a ^ __r) & (__b ^ __r)) & 0x80000000u) != 0; ctx.R0 = __r; }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202BA0Cu, true);
            ctx.R14 = 0x020BFFA1u;
            Recomp.PushActiveCall(0x020BFFA0u);
            FUN_0202BA0C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020BFFA0u)) return;
            __r1:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020BFFA0u, 3, true);
            { uint __a = ctx.R4, __b = 0u, __r = __a + __b + (uint)(0); ctx.N = (int)__r < 0; ctx.Z = __r == 0; ctx.C = __r < __a; ctx.V = (int)(((__a ^ __r) & (__b ^ __r)) & 0x80000000u) != 0; ctx.R0 = __r; }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020BEF2Cu, true);
            ctx.R14 = 0x020BFFA7u;
            Recomp.PushActiveCall(0x020BFFA6u);
            FUN_020BEF2C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020BFFA6u)) return;
            __r2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020BFFA0u, 3, true);
            { uint __a = ctx.R4, __b = 0u, __r = __a + __b + (uint)(0); ctx.N = (int)__r < 0; ctx.Z = __r == 0; ctx.C = __r < __a; ctx.V = (int)(((__a ^ __r) & (__b ^ __r)) & 0x80000000u) != 0; ctx.R0 = __r; }
            // This call is the step FUN_020BFF40 lacks: FUN_0205799C runs on the block after
            // FUN_020BEF2C. R0 is recopied from R4 each time, so a callee's result in R0 is never
            // passed on.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205799Cu, true);
            ctx.R14 = 0x020BFFADu;
            Recomp.PushActiveCall(0x020BFFACu);
            FUN_0205799C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020BFFACu)) return;
            __r3:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020BFFA0u, 2, true);
            { uint __a = ctx.R4, __b = 0u, __r = __a + __b + (uint)(0); ctx.N = (int)__r < 0; ctx.Z = __r == 0; ctx.C = __r < __a; ctx.V = (int)(((__a ^ __r) & (__b ^ __r)) & 0x80000000u) != 0; ctx.R0 = __r; }
            // The in-body range here is 0x020BFF7E..0x020BFFBB (difference below 62). Any other
            // mismatched address goes through IndirectJump and then TailJump, with the R14 left by
            // the last call.
            uint __lr;
            {uint __osp = ctx.R13; uint __osa = __osp; ctx.R4 = Memory.Read32(__osa + 0); __lr = Memory.Read32(__osa + 4); Scheduler.Cycles -= CPUTiming.SequentialSaving(__osa, 2, false); ctx.R13 = __osp + 8; Scheduler.Cycles += CPUTiming.JumpCycles(__lr, (__lr & 1) != 0); if ((__lr & ~1u) != __ent0) { if (((__lr & ~1u) - (0x020BFF7Eu)) < 62) throw Recomp.JumpError("FUN_020BFF7C", 0x020BFFAEu, __lr); uint __ret = ctx.R14; Recomp.IndirectJump(ctx, __lr); Recomp.TailJump(ctx, __ret, __ent0); } }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (((__lr & 1) << 5)), 0xFF);
            return;
        } // FUN_020BFF7C
} } } // namespace RecompiledFuncs.ARM9
