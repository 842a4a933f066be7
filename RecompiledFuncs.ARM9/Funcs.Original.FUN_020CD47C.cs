using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// Sets up the stage for the object passed in R0, kept in R5 throughout. The shared block
        /// whose address lives at 0x02273C1C is allocated, loaded and filled only when that word is
        /// zero; later calls reuse it. Every call then bumps the halfword at block+2, limits the
        /// halfword at R5+230, rebuilds the bit flags at R5+228, may place one entity chosen by the
        /// selector byte, and places up to five entities from the table at sp+224. The incoming R1
        /// is parked at sp+8 and handed on unchanged to FUN_020234A0 and FUN_020CD35C.
        /// </summary>
        public static void FUN_020CD47C(RecompContext ctx) {
            // The routine's start address goes here and to the first NoteBlock. Each later
            // NoteBlock and HandleEvents pair passes the address of the block it heads, and both
            // calls in a pair always name the same address.
            Recomp.NoteEntry(0x020cd47c);
            // R14 is the only record of where the caller resumes, and the first call below
            // overwrites it with 0x020CD495. This copy, with bit 0 cleared, is what the epilogue
            // compares the popped return address against, so it must be taken before any call is
            // made.
            uint _save = ctx.R14 & ~1u;
            // Resume dispatch. While an unwind is being replayed, the pending address names the
            // call site or block head to re-enter, and control goes straight to its label with
            // registers and stack as the unwind left them. Each call-site label sits just after
            // its call, so the call is not repeated. A label added to the body needs an entry here
            // and, if it can be a jump target, in the switch at the end.
            if (Recomp.HasPendingResume) {
                // The list holds two kinds of address: points just after a call, such as
                // 0x020CD494 here, and block heads reached by branches, such as 0x020CD4A6 or the
                // loop head 0x020CD50E. The tests run in ascending address order. At most one goto
                // is taken, because any taken goto leaves the dispatch at once.
                if (Recomp.TakePendingResume(0x020CD494u)) goto resume_20CD494;
                if (Recomp.TakePendingResume(0x020CD49Cu)) goto resume_20CD49C;
                if (Recomp.TakePendingResume(0x020CD4A6u)) goto resume_20CD4A6;
                if (Recomp.TakePendingResume(0x020CD4B2u)) goto resume_20CD4B2;
                if (Recomp.TakePendingResume(0x020CD4B8u)) goto resume_20CD4B8;
                if (Recomp.TakePendingResume(0x020CD4C2u)) goto resume_20CD4C2;
                if (Recomp.TakePendingResume(0x020CD4CAu)) goto resume_20CD4CA;
                if (Recomp.TakePendingResume(0x020CD4D6u)) goto resume_20CD4D6;
                // 0x020CD4E0, 0x020CD4EE, 0x020CD4FC and 0x020CD50A are both call return points
                // and branch targets. Each FUN_0206B3C4 call can be skipped, and the skip branches
                // to the same address the call returns to.
                if (Recomp.TakePendingResume(0x020CD4E0u)) goto resume_20CD4E0;
                if (Recomp.TakePendingResume(0x020CD4EEu)) goto resume_20CD4EE;
                if (Recomp.TakePendingResume(0x020CD4FCu)) goto resume_20CD4FC;
                if (Recomp.TakePendingResume(0x020CD50Au)) goto resume_20CD50A;
                // The record loop keeps its state in registers only: R6 is the counter, R7 the
                // stride 0x98 and R4 the slot address. Re-entering at 0x020CD50E therefore depends
                // on those three registers as the unwind left them.
                if (Recomp.TakePendingResume(0x020CD50Eu)) goto resume_20CD50E;
                if (Recomp.TakePendingResume(0x020CD522u)) goto resume_20CD522;
                if (Recomp.TakePendingResume(0x020CD52Eu)) goto resume_20CD52E;
                if (Recomp.TakePendingResume(0x020CD552u)) goto resume_20CD552;
                if (Recomp.TakePendingResume(0x020CD562u)) goto resume_20CD562;
                if (Recomp.TakePendingResume(0x020CD582u)) goto resume_20CD582;
                if (Recomp.TakePendingResume(0x020CD58Eu)) goto resume_20CD58E;
                if (Recomp.TakePendingResume(0x020CD5AEu)) goto resume_20CD5AE;
                if (Recomp.TakePendingResume(0x020CD5BEu)) goto resume_20CD5BE;
                if (Recomp.TakePendingResume(0x020CD5D8u)) goto resume_20CD5D8;
                if (Recomp.TakePendingResume(0x020CD5E2u)) goto resume_20CD5E2;
                if (Recomp.TakePendingResume(0x020CD5F2u)) goto resume_20CD5F2;
                if (Recomp.TakePendingResume(0x020CD5F8u)) goto resume_20CD5F8;
                if (Recomp.TakePendingResume(0x020CD604u)) goto resume_20CD604;
                if (Recomp.TakePendingResume(0x020CD61Cu)) goto resume_20CD61C;
                if (Recomp.TakePendingResume(0x020CD626u)) goto resume_20CD626;
                if (Recomp.TakePendingResume(0x020CD638u)) goto resume_20CD638;
                if (Recomp.TakePendingResume(0x020CD64Eu)) goto resume_20CD64E;
                if (Recomp.TakePendingResume(0x020CD65Eu)) goto resume_20CD65E;
                if (Recomp.TakePendingResume(0x020CD694u)) goto resume_20CD694;
                if (Recomp.TakePendingResume(0x020CD6ACu)) goto resume_20CD6AC;
                if (Recomp.TakePendingResume(0x020CD6BCu)) goto resume_20CD6BC;
                if (Recomp.TakePendingResume(0x020CD6F8u)) goto resume_20CD6F8;
                if (Recomp.TakePendingResume(0x020CD70Eu)) goto resume_20CD70E;
                if (Recomp.TakePendingResume(0x020CD71Eu)) goto resume_20CD71E;
                // Entry at 0x020CD752 uses R1 as the block address without reading 0x02273C1C
                // again. It expects R1 to hold the value the test at 0x020CD4A0 loaded.
                if (Recomp.TakePendingResume(0x020CD752u)) goto resume_20CD752;
                if (Recomp.TakePendingResume(0x020CD756u)) goto resume_20CD756;
                if (Recomp.TakePendingResume(0x020CD776u)) goto resume_20CD776;
                if (Recomp.TakePendingResume(0x020CD7B0u)) goto resume_20CD7B0;
                if (Recomp.TakePendingResume(0x020CD7B8u)) goto resume_20CD7B8;
                if (Recomp.TakePendingResume(0x020CD7D0u)) goto resume_20CD7D0;
                if (Recomp.TakePendingResume(0x020CD7D2u)) goto resume_20CD7D2;
                if (Recomp.TakePendingResume(0x020CD7DAu)) goto resume_20CD7DA;
                if (Recomp.TakePendingResume(0x020CD7DEu)) goto resume_20CD7DE;
                if (Recomp.TakePendingResume(0x020CD7E0u)) goto resume_20CD7E0;
                if (Recomp.TakePendingResume(0x020CD83Cu)) goto resume_20CD83C;
                if (Recomp.TakePendingResume(0x020CD844u)) goto resume_20CD844;
                if (Recomp.TakePendingResume(0x020CD85Cu)) goto resume_20CD85C;
                if (Recomp.TakePendingResume(0x020CD85Eu)) goto resume_20CD85E;
                if (Recomp.TakePendingResume(0x020CD866u)) goto resume_20CD866;
                if (Recomp.TakePendingResume(0x020CD890u)) goto resume_20CD890;
                if (Recomp.TakePendingResume(0x020CD8B4u)) goto resume_20CD8B4;
                if (Recomp.TakePendingResume(0x020CD8BCu)) goto resume_20CD8BC;
                if (Recomp.TakePendingResume(0x020CD8D4u)) goto resume_20CD8D4;
                if (Recomp.TakePendingResume(0x020CD8D6u)) goto resume_20CD8D6;
                if (Recomp.TakePendingResume(0x020CD8DEu)) goto resume_20CD8DE;
                if (Recomp.TakePendingResume(0x020CD8E4u)) goto resume_20CD8E4;
                if (Recomp.TakePendingResume(0x020CD8ECu)) goto resume_20CD8EC;
                if (Recomp.TakePendingResume(0x020CD904u)) goto resume_20CD904;
                if (Recomp.TakePendingResume(0x020CD906u)) goto resume_20CD906;
                if (Recomp.TakePendingResume(0x020CD90Eu)) goto resume_20CD90E;
                if (Recomp.TakePendingResume(0x020CD936u)) goto resume_20CD936;
                if (Recomp.TakePendingResume(0x020CD93Au)) goto resume_20CD93A;
                if (Recomp.TakePendingResume(0x020CD940u)) goto resume_20CD940;
                if (Recomp.TakePendingResume(0x020CD95Cu)) goto resume_20CD95C;
                if (Recomp.TakePendingResume(0x020CD968u)) goto resume_20CD968;
                if (Recomp.TakePendingResume(0x020CD96Au)) goto resume_20CD96A;
                if (Recomp.TakePendingResume(0x020CD972u)) goto resume_20CD972;
                if (Recomp.TakePendingResume(0x020CD976u)) goto resume_20CD976;
                if (Recomp.TakePendingResume(0x020CD978u)) goto resume_20CD978;
                if (Recomp.TakePendingResume(0x020CD99Au)) goto resume_20CD99A;
                if (Recomp.TakePendingResume(0x020CD99Eu)) goto resume_20CD99E;
                if (Recomp.TakePendingResume(0x020CD9A6u)) goto resume_20CD9A6;
                if (Recomp.TakePendingResume(0x020CD9BEu)) goto resume_20CD9BE;
                if (Recomp.TakePendingResume(0x020CD9C0u)) goto resume_20CD9C0;
                if (Recomp.TakePendingResume(0x020CD9C8u)) goto resume_20CD9C8;
                if (Recomp.TakePendingResume(0x020CD9F8u)) goto resume_20CD9F8;
                if (Recomp.TakePendingResume(0x020CDA00u)) goto resume_20CDA00;
                if (Recomp.TakePendingResume(0x020CDA08u)) goto resume_20CDA08;
                if (Recomp.TakePendingResume(0x020CDA20u)) goto resume_20CDA20;
                if (Recomp.TakePendingResume(0x020CDA22u)) goto resume_20CDA22;
                if (Recomp.TakePendingResume(0x020CDA2Au)) goto resume_20CDA2A;
                if (Recomp.TakePendingResume(0x020CDA2Eu)) goto resume_20CDA2E;
                if (Recomp.TakePendingResume(0x020CDA54u)) goto resume_20CDA54;
                if (Recomp.TakePendingResume(0x020CDA76u)) goto resume_20CDA76;
                if (Recomp.TakePendingResume(0x020CDA7Cu)) goto resume_20CDA7C;
                // The entity loop keeps its index at sp+24 and its derived offsets at sp+52..72.
                // Resuming at its head, 0x020CDAC8, therefore depends on R5, R6 and the stack, not
                // on scratch registers.
                if (Recomp.TakePendingResume(0x020CDAC8u)) goto resume_20CDAC8;
                if (Recomp.TakePendingResume(0x020CDAECu)) goto resume_20CDAEC;
                if (Recomp.TakePendingResume(0x020CDAEEu)) goto resume_20CDAEE;
                if (Recomp.TakePendingResume(0x020CDAFCu)) goto resume_20CDAFC;
                if (Recomp.TakePendingResume(0x020CDB12u)) goto resume_20CDB12;
                if (Recomp.TakePendingResume(0x020CDB14u)) goto resume_20CDB14;
                if (Recomp.TakePendingResume(0x020CDB5Eu)) goto resume_20CDB5E;
                if (Recomp.TakePendingResume(0x020CDB66u)) goto resume_20CDB66;
                if (Recomp.TakePendingResume(0x020CDB76u)) goto resume_20CDB76;
                if (Recomp.TakePendingResume(0x020CDBA8u)) goto resume_20CDBA8;
                if (Recomp.TakePendingResume(0x020CDBAEu)) goto resume_20CDBAE;
                if (Recomp.TakePendingResume(0x020CDBB4u)) goto resume_20CDBB4;
                if (Recomp.TakePendingResume(0x020CDBBAu)) goto resume_20CDBBA;
                if (Recomp.TakePendingResume(0x020CDBBEu)) goto resume_20CDBBE;
                if (Recomp.TakePendingResume(0x020CDBC0u)) goto resume_20CDBC0;
                if (Recomp.TakePendingResume(0x020CDBCEu)) goto resume_20CDBCE;
                if (Recomp.TakePendingResume(0x020CDBE8u)) goto resume_20CDBE8;
                if (Recomp.TakePendingResume(0x020CDC08u)) goto resume_20CDC08;
                if (Recomp.TakePendingResume(0x020CDC18u)) goto resume_20CDC18;
                if (Recomp.TakePendingResume(0x020CDC4Eu)) goto resume_20CDC4E;
                if (Recomp.TakePendingResume(0x020CDC5Cu)) goto resume_20CDC5C;
                if (Recomp.TakePendingResume(0x020CDC60u)) goto resume_20CDC60;
                // The last entry, 0x020CDC6C, is the epilogue head. Resuming there releases the
                // frame and returns with whatever R4-R7 and return address the stack holds.
                if (Recomp.TakePendingResume(0x020CDC6Cu)) goto resume_20CDC6C;
            }
            // Each FetchCycles call covers one 32-byte-aligned block, and its count never exceeds
            // 16 two-byte instructions. The entry charge spans two blocks because the first
            // instructions sit at 0x020CD47C, before the 0x020CD480 boundary.
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020cd460u, 2, true) + CPUTiming.FetchCycles(0x020cd480u, 10, true);
            Recomp.NoteBlock(ctx, 0x020cd47cu);
            // Pending scheduler events run here and at every loop head, so a long loop still lets
            // timed events fire.
            if (Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020cd47cu);
            // Pushes R4-R7 and the return address, lowest register at the lowest address, 20 bytes
            // in all. The epilogue pops them in the same order.
            uint _sp_0 = ctx.R13;
            // 20 bytes is five words. R13 is lowered only after the stores, so the five writes
            // land below the caller's stack pointer first.
            uint _addr_4 = _sp_0 - 20u;
            Memory.Write32(_addr_4, ctx.R4);
            Memory.Write32(_addr_4 + 4u, ctx.R5);
            Memory.Write32(_addr_4 + 8u, ctx.R6);
            Memory.Write32(_addr_4 + 12u, ctx.R7);
            // The return address is the highest word of the push, at _addr_4 + 16. The epilogue
            // reads it into a local instead of jumping to it, so it can be compared with the value
            // saved at entry.
            Memory.Write32(_addr_4 + 16u, ctx.R14);
            // true marks the push; the pop at the end passes false.
            NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr_4, 5, true);
            // The frame is 20 bytes of saved registers plus 508 + 104 = 612 bytes of locals, 632
            // bytes in all. Stack slots used: sp+0 and sp+4 (stack arguments for FUN_020CD35C),
            // sp+8 (saved R1), sp+12..72 (loop values), sp+76 (filled by FUN_0205B094), sp+96 and
            // sp+160 (written by FUN_0200FBC4), sp+224 (entity table), sp+274 (selector byte), and
            // sp+276, sp+292, sp+452 (buffers for the calls).
            ctx.R13 = _sp_0 - 20u;
            // Released by exactly the same two amounts just before the pop.
            ctx.R13 = ctx.R13 - 508u;
            ctx.R13 = ctx.R13 - 104u;
            // R5 holds the object pointer for the whole routine; being callee-saved, it survives
            // every call.
            ctx.R5 = ctx.R0;
            // Stored on the stack because R1 is overwritten by almost every call.
            Memory.Write32(ctx.R13 + 8, ctx.R1);
            // The word at R5+220 is read only here in this routine, and its value goes only to
            // FUN_02035AE4 as the second argument.
            ctx.R1 = ctx.R5;
            ctx.R1 = ctx.R1 + 220u;
            // R4 is callee-saved, so sp+276 survives FUN_02035AE4 and is handed to FUN_02075FE4
            // without being recomputed. R4 is reused for 0x02273C1C only after that second call.
            ctx.R4 = ctx.R13 + 276u;
            // The first argument is the buffer at sp+276, the second the word at R5+220.
            ctx.R1 = Loads.Word(ctx.R1 + 0);
            {
                // Adding zero copies the register and sets N and Z from the value; C and V always
                // come out clear. The same pattern recurs wherever a value is moved with flags
                // updated.
                uint _tmp_0 = ctx.R4;
                uint _tmp_1 = 0x0u;
                uint _res = _tmp_0 + _tmp_1;
                ctx.N = (int)_res < 0;
                ctx.Z = _res == 0u;
                ctx.C = _res < _tmp_0;
                ctx.V = (int)((_tmp_0 ^ _res) & (_tmp_1 ^ _res)) < 0;
                ctx.R0 = _res;
            }
            // The branch cost to the callee is charged before the call. The fetch cost of the code
            // after the call is charged at the resume label, so an entry that resumes there is
            // charged only for the latter.
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02035ae4u, true);
            // The return address is the call site plus 1; bit 0 set marks Thumb state for the
            // return.
            ctx.R14 = 0x020cd495u;
            // The pushed address is the call site's return point without the Thumb bit. The same
            // value goes to TryResumeAt below and names the label after the call, so all three
            // must change together.
            Recomp.PushActiveCall(0x020cd494u);
            Funcs.FUN_02035AE4(ctx);
            Recomp.PopActiveCall();
            // After each call: if an unwind is in progress and this site is not where it resumes,
            // the routine returns at once. The dispatch at the top re-enters at the label just
            // below when the replay reaches it.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020cd494u)) return;
            resume_20CD494: ;
            // The cycle charge for each straight run of code is added at its start, before the
            // work it pays for, so the next Cycles >= NextEvent test already includes it.
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020cd480u, 4, true);
            // FUN_02075FE4 gets sp+224 and the buffer just filled at sp+276. sp+224 is later read
            // as five 6-byte entries: halfword +4 is a type, with 0 meaning the entry is skipped;
            // +6 is a second value, with 0 also skipping; +8 is the argument for FUN_0205B094.
            ctx.R0 = ctx.R13 + 224u;
            {
                // R4 still holds sp+276 here. The flagged move makes it the second argument, after
                // sp+224 in R0.
                uint _tmp_0 = ctx.R4;
                uint _tmp_1 = 0x0u;
                uint _res = _tmp_0 + _tmp_1;
                ctx.N = (int)_res < 0;
                ctx.Z = _res == 0u;
                ctx.C = _res < _tmp_0;
                ctx.V = (int)((_tmp_0 ^ _res) & (_tmp_1 ^ _res)) < 0;
                ctx.R1 = _res;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02075fe4u, true);
            ctx.R14 = 0x020cd49du;
            Recomp.PushActiveCall(0x020cd49cu);
            Funcs.FUN_02075FE4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020cd49cu)) return;
            resume_20CD49C: ;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020cd480u, 2, true) + CPUTiming.FetchCycles(0x020cd4a0u, 2, true);
            // 0x020CD804 is charged each time the constant 0x02273C1C is loaded before the entity
            // loop; it is charged again at 0x020CD756. The entity loop's loads of the same
            // constant charge 0x020CDBA0 or 0x020CDC74 instead.
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020cd804u);
            // 0x02273C1C holds the address of the shared stage block. Zero means no block yet. Any
            // other value skips allocation, loading and fixed setup and goes to 0x020CD752, which
            // only derives R6.
            ctx.R4 = 0x02273c1cu;
            // R4 keeps 0x02273C1C, the slot's own address, for the whole setup path. Every use of
            // the block below goes through a fresh load of this word instead of a copy held in a
            // register.
            ctx.R1 = Loads.Word(ctx.R4 + 0);
            {
                // The test writes only Z. N, C and V keep whatever they held, and nothing reads
                // them before the flagged moves before FUN_0202E01C set them again.
                uint _tmp_0 = ctx.R1;
                ctx.Z = _tmp_0 == 0u;
            }
            if (ctx.Z) {
                // Block absent: fall through to allocation and loading.
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020cd4a6u, true);
            } else {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020cd4a0u, 1, true);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020cd752u, true);
                goto resume_20CD752;
            }
            resume_20CD4A6: ;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020cd4a0u, 6, true);
            // The buffer at sp+452 is passed to FUN_0202E01C, FUN_0202E0AC (twice), FUN_0202E19C
            // and, after the record loop, FUN_0202E040, in that order.
            ctx.R7 = ctx.R13 + 452u;
            // 0x020CD808 is charged for the constant 0x021121C9. Each constant loaded below has
            // its own charge address, and these rise as the code goes on.
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020cd808u);
            // The constant is passed as the second argument of FUN_0202E01C, and nothing in this
            // routine reads through it.
            ctx.R1 = 0x021121c9u;
            {
                // This add keeps only C and V. N and Z are left out because the move of 0 below
                // sets them, so the two blocks together leave C and V clear and N and Z from zero.
                uint _tmp_0 = ctx.R7;
                uint _tmp_1 = 0x0u;
                uint _res = _tmp_0 + _tmp_1;
                ctx.C = _res < _tmp_0;
                ctx.V = (int)((_tmp_0 ^ _res) & (_tmp_1 ^ _res)) < 0;
                ctx.R0 = _res;
            }
            {
                // R2 = 0 is the third argument of FUN_0202E01C.
                uint _tmp_0 = 0x0u;
                ctx.N = (int)_tmp_0 < 0;
                ctx.Z = _tmp_0 == 0u;
                ctx.R2 = _tmp_0;
            }
            // FUN_0202E01C(sp+452, 0x021121C9, 0) opens the sequence on the buffer at sp+452. The
            // later calls in the sequence take the buffer alone, or the buffer with a destination
            // and a count.
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0202e01cu, true);
            ctx.R14 = 0x020cd4b3u;
            Recomp.PushActiveCall(0x020cd4b2u);
            Funcs.FUN_0202E01C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020cd4b2u)) return;
            resume_20CD4B2: ;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020cd4a0u, 3, true);
            {
                // FUN_0202E0AC gets only the buffer. Its result in R0 is the byte count that sizes
                // the block.
                uint _tmp_0 = ctx.R7;
                uint _tmp_1 = 0x0u;
                uint _res = _tmp_0 + _tmp_1;
                ctx.N = (int)_res < 0;
                ctx.Z = _res == 0u;
                ctx.C = _res < _tmp_0;
                ctx.V = (int)((_tmp_0 ^ _res) & (_tmp_1 ^ _res)) < 0;
                ctx.R0 = _res;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0202e0acu, true);
            ctx.R14 = 0x020cd4b9u;
            Recomp.PushActiveCall(0x020cd4b8u);
            Funcs.FUN_0202E0AC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020cd4b8u)) return;
            resume_20CD4B8: ;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020cd4a0u, 4, true) + CPUTiming.FetchCycles(0x020cd4c0u, 1, true);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020cd80cu);
            // R6 is callee-saved, so 0x3E3C survives FUN_02026C94 and the second FUN_0202E0AC
            // call. It serves again as the read offset at 0x020CD4CA before the record loop reuses
            // R6 as its counter.
            ctx.R6 = 0x3e3cu;
            // The request size is the FUN_0202E0AC result plus 0x3E3C, passed negated. For
            // example, a result of 0x100 gives 0x3F3C, passed as 0xFFFFC0C4. The 0x3E3C bytes in
            // front cover the header, the data read at +0x14, and 104 records of 0x98 bytes (four
            // fixed, then an array of 100); the loaded data follows.
            ctx.R0 = ctx.R0 + ctx.R6;
            {
                // C is set only when the size is zero, because 0 - x borrows for every non-zero x.
                // V is set only for x = 0x80000000, where both the operand and the result are
                // negative.
                uint _tmp_0 = ctx.R0;
                uint _tmp_1 = 0x0u;
                uint _res = _tmp_1 - _tmp_0;
                ctx.N = (int)_res < 0;
                ctx.Z = _res == 0u;
                ctx.C = _tmp_1 >= _tmp_0;
                ctx.V = (int)((_tmp_1 ^ _tmp_0) & (_tmp_1 ^ _res)) < 0;
                ctx.R0 = _res;
            }
            // FUN_02026C94 returns the new block's address in R0, and that address is stored at
            // 0x02273C1C next. If the result were zero, the slot would stay zero and the next call
            // of this routine would take the setup path again.
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02026c94u, true);
            ctx.R14 = 0x020cd4c3u;
            Recomp.PushActiveCall(0x020cd4c2u);
            Funcs.FUN_02026C94(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020cd4c2u)) return;
            resume_20CD4C2: ;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020cd4c0u, 4, true);
            // The block address is published at 0x02273C1C before anything is loaded into it. From
            // then on the test at 0x020CD4A0 sees it as non-zero and every later call skips this
            // setup.
            Memory.Write32(ctx.R4 + 0, ctx.R0);
            {
                // The buffer at sp+452 is still in R7, which survived FUN_02026C94 as a
                // callee-saved register.
                uint _tmp_0 = ctx.R7;
                uint _tmp_1 = 0x0u;
                uint _res = _tmp_0 + _tmp_1;
                ctx.N = (int)_res < 0;
                ctx.Z = _res == 0u;
                ctx.C = _res < _tmp_0;
                ctx.V = (int)((_tmp_0 ^ _res) & (_tmp_1 ^ _res)) < 0;
                ctx.R0 = _res;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0202e0acu, true);
            ctx.R14 = 0x020cd4cbu;
            Recomp.PushActiveCall(0x020cd4cau);
            Funcs.FUN_0202E0AC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020cd4cau)) return;
            resume_20CD4CA: ;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020cd4c0u, 6, true);
            // FUN_0202E0AC is asked again for the byte count. The data is read to block + 0x3E3C
            // (R6 still holds 0x3E3C), directly after the last array record.
            ctx.R1 = Loads.Word(ctx.R4 + 0);
            // The count from FUN_0202E0AC moves to R2 before R0 is reused for the buffer. Swapping
            // these two moves would pass the buffer address as the count.
            ctx.R2 = ctx.R0;
            ctx.R0 = ctx.R7;
            {
                // R1 = block + 0x3E3C, with R6 as the offset. FUN_0202E19C(buffer, destination,
                // count) then fills the tail of the block.
                uint _tmp_0 = ctx.R1;
                uint _tmp_1 = ctx.R6;
                uint _res = _tmp_0 + _tmp_1;
                ctx.N = (int)_res < 0;
                ctx.Z = _res == 0u;
                ctx.C = _res < _tmp_0;
                ctx.V = (int)((_tmp_0 ^ _res) & (_tmp_1 ^ _res)) < 0;
                ctx.R1 = _res;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0202e19cu, true);
            ctx.R14 = 0x020cd4d7u;
            Recomp.PushActiveCall(0x020cd4d6u);
            Funcs.FUN_0202E19C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020cd4d6u)) return;
            resume_20CD4D6: ;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020cd4c0u, 3, true);
            // Four fixed records at block+0x7C, +0x114, +0x1AC and +0x244, each 0x98 after the
            // previous, are passed to FUN_0206B3C4. A call is skipped only when the sum comes out
            // exactly zero.
            ctx.R0 = Loads.Word(ctx.R4 + 0);
            {
                // The first FUN_0206B3C4 argument is block+0x7C. The call is skipped only if that
                // sum wraps to zero, which needs a block address of exactly 0xFFFFFF84.
                uint _tmp_0 = ctx.R0;
                uint _tmp_1 = (uint)0x7c;
                uint _res = _tmp_0 + _tmp_1;
                ctx.N = (int)_res < 0;
                ctx.Z = _res == 0u;
                ctx.C = _res < _tmp_0;
                ctx.V = (int)((_tmp_0 ^ _res) & (_tmp_1 ^ _res)) < 0;
                ctx.R0 = _res;
            }
            if (ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020cd4e0u, true);
            } else {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020cd4c0u, 2, true);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0206b3c4u, true);
                ctx.R14 = 0x020cd4e1u;
                Recomp.PushActiveCall(0x020cd4e0u);
                Funcs.FUN_0206B3C4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020cd4e0u)) return;
            }
            resume_20CD4E0: ;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020cd4e0u, 5, true);
            // 0x45 is shifted into 0x114 rather than loaded whole, and the block is read from the
            // slot again for each record. Only the slot word and these small constants decide the
            // record addresses.
            ctx.R0 = (uint)0x45;
            ctx.R1 = Loads.Word(ctx.R4 + 0);
            // 0x45 << 2 = 0x114, the second fixed record; 0x6B << 2 = 0x1AC and 0x91 << 2 = 0x244
            // follow the same way.
            ctx.R0 = ctx.R0 << 2;
            {
                uint _tmp_0 = ctx.R1;
                uint _tmp_1 = ctx.R0;
                uint _res = _tmp_0 + _tmp_1;
                ctx.N = (int)_res < 0;
                ctx.Z = _res == 0u;
                ctx.C = _res < _tmp_0;
                ctx.V = (int)((_tmp_0 ^ _res) & (_tmp_1 ^ _res)) < 0;
                ctx.R0 = _res;
            }
            if (ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020cd4eeu, true);
            } else {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020cd4e0u, 2, true);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0206b3c4u, true);
                ctx.R14 = 0x020cd4efu;
                Recomp.PushActiveCall(0x020cd4eeu);
                Funcs.FUN_0206B3C4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020cd4eeu)) return;
            }
            resume_20CD4EE: ;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020cd4e0u, 5, true);
            ctx.R0 = (uint)0x6b;
            ctx.R1 = Loads.Word(ctx.R4 + 0);
            ctx.R0 = ctx.R0 << 2;
            {
                uint _tmp_0 = ctx.R1;
                uint _tmp_1 = ctx.R0;
                uint _res = _tmp_0 + _tmp_1;
                ctx.N = (int)_res < 0;
                ctx.Z = _res == 0u;
                ctx.C = _res < _tmp_0;
                ctx.V = (int)((_tmp_0 ^ _res) & (_tmp_1 ^ _res)) < 0;
                ctx.R0 = _res;
            }
            if (ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020cd4fcu, true);
            } else {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020cd4e0u, 2, true);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0206b3c4u, true);
                ctx.R14 = 0x020cd4fdu;
                Recomp.PushActiveCall(0x020cd4fcu);
                Funcs.FUN_0206B3C4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020cd4fcu)) return;
            }
            resume_20CD4FC: ;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020cd4e0u, 2, true) + CPUTiming.FetchCycles(0x020cd500u, 3, true);
            ctx.R0 = (uint)0x91;
            ctx.R1 = Loads.Word(ctx.R4 + 0);
            ctx.R0 = ctx.R0 << 2;
            {
                uint _tmp_0 = ctx.R1;
                uint _tmp_1 = ctx.R0;
                uint _res = _tmp_0 + _tmp_1;
                ctx.N = (int)_res < 0;
                ctx.Z = _res == 0u;
                ctx.C = _res < _tmp_0;
                ctx.V = (int)((_tmp_0 ^ _res) & (_tmp_1 ^ _res)) < 0;
                ctx.R0 = _res;
            }
            if (ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020cd50au, true);
            } else {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020cd500u, 2, true);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0206b3c4u, true);
                ctx.R14 = 0x020cd50bu;
                Recomp.PushActiveCall(0x020cd50au);
                Funcs.FUN_0206B3C4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020cd50au)) return;
            }
            resume_20CD50A: ;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020cd500u, 2, true);
            // Loop over the array of 100 records; record i starts at block + 0x2DC + i*0x98. For
            // example, the last one, i = 99, starts at 0x3DA4 and ends at 0x3E3C, exactly where
            // the loaded data begins.
            ctx.R6 = 0u;
            // R7 = 0x98 is the stride for the multiply on each pass. Being callee-saved, it keeps
            // that value across every FUN_0206B3C4 call, and it is replaced by 0x1A after the
            // loop.
            ctx.R7 = (uint)0x98;
            resume_20CD50E: ;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020cd500u, 8, true);
            Recomp.NoteBlock(ctx, 0x020cd50eu);
            if (Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020cd50eu);
            // 0xB7 << 2 = 0x2DC, the array base.
            ctx.R0 = (uint)0xb7;
            // On each pass the block is read from 0x02273C1C again and the base is derived from
            // 0xB7 again. Between calls the loop keeps only the counter in R6 and the stride in
            // R7.
            ctx.R1 = Loads.Word(ctx.R4 + 0);
            ctx.R0 = ctx.R0 << 2;
            ctx.R1 = ctx.R1 + ctx.R0;
            ctx.R0 = ctx.R6;
            {
                // The multiply sets no flags. The Z tested after it comes from the add below.
                uint _tmp_0 = ctx.R7;
                uint _tmp_1 = ctx.R0;
                uint _res = _tmp_0 * _tmp_1;
                ctx.R0 = _res;
            }
            {
                uint _tmp_0 = ctx.R1;
                uint _tmp_1 = ctx.R0;
                uint _res = _tmp_0 + _tmp_1;
                ctx.N = (int)_res < 0;
                ctx.Z = _res == 0u;
                ctx.C = _res < _tmp_0;
                ctx.V = (int)((_tmp_0 ^ _res) & (_tmp_1 ^ _res)) < 0;
                ctx.R0 = _res;
            }
            // As with the fixed records, the call is skipped only when block + 0x2DC + i*0x98
            // wraps to exactly zero.
            if (ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020cd522u, true);
            } else {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020cd500u, 1, true) + CPUTiming.FetchCycles(0x020cd520u, 1, true);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0206b3c4u, true);
                ctx.R14 = 0x020cd523u;
                Recomp.PushActiveCall(0x020cd522u);
                Funcs.FUN_0206B3C4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020cd522u)) return;
            }
            resume_20CD522: ;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020cd520u, 3, true);
            // Signed compare against 100; the loop ends once R6 reaches 100, and R6 is reused
            // below as the data pointer.
            ctx.R6 = ctx.R6 + 1u;
            {
                // For R6 = 99 the difference is negative with no overflow, so N != V and the loop
                // runs again. For R6 = 100 it is zero, so N = V and the loop exits after
                // FUN_0206B3C4 has been called on records 0 to 99.
                uint _tmp_0 = ctx.R6;
                uint _tmp_1 = (uint)0x64;
                uint _res = _tmp_0 - _tmp_1;
                ctx.N = (int)_res < 0;
                ctx.Z = _res == 0u;
                ctx.C = _tmp_0 >= _tmp_1;
                ctx.V = (int)((_tmp_0 ^ _tmp_1) & (_tmp_0 ^ _res)) < 0;
            }
            if (ctx.N != ctx.V) {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020cd50eu, true);
                goto resume_20CD50E;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020cd520u, 3, true);
            // Ends the sequence on the buffer at sp+452 that began with FUN_0202E01C.
            ctx.R0 = ctx.R13 + 452u;
            // FUN_0202E040 gets only the buffer. No later call in this routine uses sp+452.
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0202e040u, true);
            ctx.R14 = 0x020cd52fu;
            Recomp.PushActiveCall(0x020cd52eu);
            Funcs.FUN_0202E040(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020cd52eu)) return;
            resume_20CD52E: ;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020cd520u, 9, true) + CPUTiming.FetchCycles(0x020cd540u, 9, true);
            // From here R6 = block + 0x3E3C, the start of the loaded data, and it keeps that value
            // until the epilogue. R7 = 0x1A0 = 0x114 + 0x8C: the word at +0x8C of the second fixed
            // record is set to 1, and its +0x40 word (0x1A0 - 0x4C = 0x154) to 0xFFFF0000.
            ctx.R7 = (uint)0x1a;
            // From this one load of the block, R6 becomes block + 0x3E3C and the word at block +
            // 0x1A0 is set to 1.
            ctx.R0 = Loads.Word(ctx.R4 + 0);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020cd80cu);
            // This is the same 0x3E3C constant as at 0x020CD4B8, charged at the same address,
            // 0x020CD80C. The 0x020CD752 path charges it there too.
            ctx.R1 = 0x3e3cu;
            ctx.R7 = ctx.R7 << 4;
            ctx.R6 = ctx.R0 + ctx.R1;
            ctx.R1 = 1u;
            Memory.Write32(ctx.R0 + ctx.R7, ctx.R1);
            ctx.R1 = ctx.R7;
            ctx.R2 = Loads.Word(ctx.R4 + 0);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020cd810u);
            // 0xFFFF0000 comes from the constant at 0x020CD810 and goes to block+0x154. The same
            // value and the same charge address recur for the third and fourth fixed records.
            ctx.R0 = (uint)0xffff0000u;
            {
                // This subtract keeps only C and V, since no flag is tested before the next
                // flag-setting step. R1 becomes 0x154.
                uint _tmp_0 = ctx.R1;
                uint _tmp_1 = (uint)0x4c;
                uint _res = _tmp_0 - _tmp_1;
                ctx.C = _tmp_0 >= _tmp_1;
                ctx.V = (int)((_tmp_0 ^ _tmp_1) & (_tmp_0 ^ _res)) < 0;
                ctx.R1 = _res;
            }
            Memory.Write32(ctx.R2 + ctx.R1, ctx.R0);
            // The saved R1 is the first argument of every FUN_020234A0 call in this routine. It is
            // read again from sp+8 each time, because the calls in between can change R0 to R3.
            ctx.R0 = Loads.Word(ctx.R13 + 8);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020cd814u);
            // Each FUN_020234A0 call here gets (saved R1, an address in R1, 1, 0). Its result
            // becomes the second argument of FUN_020CD450, with the record start as the first.
            ctx.R1 = 0x021121e1u;
            // R2 = 1 and R3 = 0 are the same third and fourth arguments for each fixed record's
            // FUN_020234A0 call. Only R1 differs from one record to the next.
            ctx.R2 = (uint)0x1;
            {
                uint _tmp_0 = (uint)0x0;
                ctx.N = (int)_tmp_0 < 0;
                ctx.Z = _tmp_0 == 0u;
                ctx.R3 = _tmp_0;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020234a0u, true);
            ctx.R14 = 0x020cd553u;
            Recomp.PushActiveCall(0x020cd552u);
            Funcs.FUN_020234A0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020cd552u)) return;
            resume_20CD552: ;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020cd540u, 7, true) + CPUTiming.FetchCycles(0x020cd560u, 1, true);
            // R2 holds the FUN_020234A0 result while R0 and R1 build the record address. It moves
            // into R1 last.
            ctx.R2 = ctx.R0;
            ctx.R0 = ctx.R7;
            ctx.R1 = Loads.Word(ctx.R4 + 0);
            // 0x1A0 - 140 = 0x114, the start of the record whose fields were just set.
            ctx.R0 = ctx.R0 - 140u;
            ctx.R0 = ctx.R1 + ctx.R0;
            {
                // The flagged move makes the result the second argument. The flags it sets are not
                // read before the call.
                uint _tmp_0 = ctx.R2;
                uint _tmp_1 = (uint)0x0;
                uint _res = _tmp_0 + _tmp_1;
                ctx.N = (int)_res < 0;
                ctx.Z = _res == 0u;
                ctx.C = _res < _tmp_0;
                ctx.V = (int)((_tmp_0 ^ _res) & (_tmp_1 ^ _res)) < 0;
                ctx.R1 = _res;
            }
            // FUN_020CD450 gets R0 = block + 0x114 and the FUN_020234A0 result in R1. Both of the
            // record's words, at +0x8C and +0x40, are written before this call.
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020cd450u, true);
            ctx.R14 = 0x020cd563u;
            Recomp.PushActiveCall(0x020cd562u);
            Funcs.FUN_020CD450(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020cd562u)) return;
            resume_20CD562: ;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020cd560u, 15, true) + CPUTiming.FetchCycles(0x020cd580u, 1, true);
            ctx.R1 = ctx.R7;
            ctx.R2 = Loads.Word(ctx.R4 + 0);
            // 0x1A0 + 152 = 0x238 = 0x1AC + 0x8C, and 0x1A0 + 0x4C = 0x1EC = 0x1AC + 0x40: the
            // same two fields for the third fixed record.
            ctx.R1 = ctx.R1 + 152u;
            ctx.R0 = (uint)0x1u;
            Memory.Write32(ctx.R2 + ctx.R1, ctx.R0);
            ctx.R1 = ctx.R7;
            ctx.R2 = Loads.Word(ctx.R4 + 0);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020cd810u);
            ctx.R0 = (uint)0xffff0000u;
            {
                uint _tmp_0 = ctx.R1;
                uint _tmp_1 = (uint)0x4c;
                // Here 0x4C is added, not subtracted as for the second record. R1 starts at 0x1A0,
                // and the target, 0x1EC, lies above it.
                uint _res = _tmp_0 + _tmp_1;
                ctx.C = _res < _tmp_0;
                ctx.V = (int)((_tmp_0 ^ _res) & (_tmp_1 ^ _res)) < 0;
                ctx.R1 = _res;
            }
            Memory.Write32(ctx.R2 + ctx.R1, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R13 + 8);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020cd818u);
            // Each fixed record's FUN_020234A0 call gets its own constant in R1: 0x021121E1,
            // 0x021121F3 and 0x02112205 for the second, third and fourth records. None of them is
            // read through in this routine.
            ctx.R1 = 0x021121f3u;
            ctx.R2 = (uint)0x1;
            {
                uint _tmp_0 = (uint)0x0;
                ctx.N = (int)_tmp_0 < 0;
                ctx.Z = _tmp_0 == 0u;
                ctx.R3 = _tmp_0;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020234a0u, true);
            ctx.R14 = 0x020cd583u;
            Recomp.PushActiveCall(0x020cd582u);
            Funcs.FUN_020234A0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020cd582u)) return;
            resume_20CD582: ;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020cd580u, 6, true);
            // This time the result goes straight to R1. R0 is then rebuilt as block + 0x1AC from
            // the slot and R7.
            ctx.R1 = ctx.R0;
            ctx.R0 = Loads.Word(ctx.R4 + 0);
            // 0x1A0 + 12 = 0x1AC, the third fixed record.
            ctx.R7 = ctx.R7 + 12u;
            {
                uint _tmp_0 = ctx.R0;
                uint _tmp_1 = ctx.R7;
                uint _res = _tmp_0 + _tmp_1;
                ctx.N = (int)_res < 0;
                ctx.Z = _res == 0u;
                ctx.C = _res < _tmp_0;
                ctx.V = (int)((_tmp_0 ^ _res) & (_tmp_1 ^ _res)) < 0;
                ctx.R0 = _res;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020cd450u, true);
            ctx.R14 = 0x020cd58fu;
            Recomp.PushActiveCall(0x020cd58eu);
            Funcs.FUN_020CD450(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020cd58eu)) return;
            resume_20CD58E: ;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020cd580u, 9, true) + CPUTiming.FetchCycles(0x020cd5a0u, 7, true);
            // 0x2D << 4 = 0x2D0 = 0x244 + 0x8C, the fourth fixed record; 0x2D0 - 0x4C = 0x284 is
            // its +0x40 field. R7 keeps 0x2D0 until 0x020CD71E, and later offsets are derived from
            // it.
            ctx.R7 = (uint)0x2d;
            ctx.R1 = Loads.Word(ctx.R4 + 0);
            ctx.R7 = ctx.R7 << 4;
            ctx.R0 = (uint)0x1u;
            // Writes 1 to block + 0x2D0, the fourth record's +0x8C word. R7 = 0x2D0 also serves
            // below as the base for array records 1, 17 and 31.
            Memory.Write32(ctx.R1 + ctx.R7, ctx.R0);
            ctx.R1 = ctx.R7;
            ctx.R2 = Loads.Word(ctx.R4 + 0);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020cd810u);
            ctx.R0 = (uint)0xffff0000u;
            {
                uint _tmp_0 = ctx.R1;
                uint _tmp_1 = (uint)0x4c;
                uint _res = _tmp_0 - _tmp_1;
                ctx.C = _tmp_0 >= _tmp_1;
                ctx.V = (int)((_tmp_0 ^ _tmp_1) & (_tmp_0 ^ _res)) < 0;
                ctx.R1 = _res;
            }
            Memory.Write32(ctx.R2 + ctx.R1, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R13 + 8);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020cd81cu);
            ctx.R1 = 0x02112205u;
            ctx.R2 = (uint)0x1;
            {
                uint _tmp_0 = (uint)0x0;
                ctx.N = (int)_tmp_0 < 0;
                ctx.Z = _tmp_0 == 0u;
                ctx.R3 = _tmp_0;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020234a0u, true);
            ctx.R14 = 0x020cd5afu;
            Recomp.PushActiveCall(0x020cd5aeu);
            Funcs.FUN_020234A0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020cd5aeu)) return;
            resume_20CD5AE: ;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020cd5a0u, 8, true);
            ctx.R2 = ctx.R0;
            ctx.R0 = ctx.R7;
            // 0x2D0 - 140 = 0x244 is the fourth record's start, reached by the same -140 step used
            // for the second record.
            ctx.R1 = Loads.Word(ctx.R4 + 0);
            ctx.R0 = ctx.R0 - 140u;
            ctx.R0 = ctx.R1 + ctx.R0;
            {
                uint _tmp_0 = ctx.R2;
                uint _tmp_1 = (uint)0x0;
                uint _res = _tmp_0 + _tmp_1;
                ctx.N = (int)_res < 0;
                ctx.Z = _res == 0u;
                ctx.C = _res < _tmp_0;
                ctx.V = (int)((_tmp_0 ^ _res) & (_tmp_1 ^ _res)) < 0;
                ctx.R1 = _res;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020cd450u, true);
            ctx.R14 = 0x020cd5bfu;
            Recomp.PushActiveCall(0x020cd5beu);
            Funcs.FUN_020CD450(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020cd5beu)) return;
            resume_20CD5BE: ;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020cd5a0u, 1, true) + CPUTiming.FetchCycles(0x020cd5c0u, 12, true);
            // The halfword at block+2 is zeroed only on fresh setup. Every call then increments it
            // at 0x020CD756, so the first call leaves it at 1.
            ctx.R1 = Loads.Word(ctx.R4 + 0);
            {
                uint _tmp_0 = (uint)0x0;
                ctx.N = (int)_tmp_0 < 0;
                ctx.Z = _tmp_0 == 0u;
                ctx.R0 = _tmp_0;
            }
            // The 16-bit store takes the low half of R0, so block+2 becomes zero.
            Memory.Write16(ctx.R1 + 2u, (ushort)ctx.R0);
            // sp+256 plus the 18 added by the byte load gives sp+274. The same split recurs
            // wherever the selector is read.
            ctx.R0 = ctx.R13 + 256u;
            // The selector byte at sp+274 is copied to the halfword at block+0. It is also the
            // third argument of FUN_0200FBC4, with the address in R1 and the buffer at sp+160.
            ctx.R1 = Memory.Read8(ctx.R0 + 18u);
            ctx.R0 = Loads.Word(ctx.R4 + 0);
            ctx.R2 = ctx.R13 + 256u;
            // The byte load zero-extends the selector, so block+0 gets a halfword in 0..255.
            Memory.Write16(ctx.R0 + 0u, (ushort)ctx.R1);
            // The selector is loaded again into R2 for the call instead of being copied from R1.
            ctx.R2 = Memory.Read8(ctx.R2 + 18u);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020cd820u);
            // Like the other constants put in R1 before a FUN_0200FBC4 call, 0x02112217 is passed
            // and never read through here.
            ctx.R1 = 0x02112217u;
            // FUN_0200FBC4 gets the buffer at sp+160 in R0, and the FUN_0202E01C call below passes
            // that buffer on.
            ctx.R0 = ctx.R13 + 160u;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0200fbc4u, true);
            ctx.R14 = 0x020cd5d9u;
            Recomp.PushActiveCall(0x020cd5d8u);
            Funcs.FUN_0200FBC4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020cd5d8u)) return;
            resume_20CD5D8: ;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020cd5c0u, 4, true) + CPUTiming.FetchCycles(0x020cd5e0u, 1, true);
            // A second buffer, at sp+292, serves this read, separate from the one at sp+452.
            ctx.R0 = ctx.R13 + 292u;
            // The buffer FUN_0200FBC4 just wrote takes the place of the constant the first
            // FUN_0202E01C call got at 0x020CD4A6.
            ctx.R1 = ctx.R13 + 160u;
            {
                uint _tmp_0 = (uint)0x0;
                ctx.N = (int)_tmp_0 < 0;
                ctx.Z = _tmp_0 == 0u;
                ctx.R2 = _tmp_0;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0202e01cu, true);
            ctx.R14 = 0x020cd5e3u;
            Recomp.PushActiveCall(0x020cd5e2u);
            Funcs.FUN_0202E01C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020cd5e2u)) return;
            resume_20CD5E2: ;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020cd5e0u, 8, true);
            ctx.R1 = Loads.Word(ctx.R4 + 0);
            // Exactly 0x66 bytes go to block+0x14, ending at 0x7A, just below the first fixed
            // record at 0x7C. sp+28 keeps 0x66 for the offset derived below.
            ctx.R2 = (uint)0x66;
            Memory.Write32(ctx.R13 + 28, ctx.R2);
            ctx.R0 = ctx.R13 + 292u;
            {
                // R1 = block + 0x14, the destination. N and Z are left to the move of 0x66 below,
                // as in the earlier buffer set-up.
                uint _tmp_0 = ctx.R1;
                uint _tmp_1 = (uint)0x14;
                uint _res = _tmp_0 + _tmp_1;
                ctx.C = _res < _tmp_0;
                ctx.V = (int)((_tmp_0 ^ _res) & (_tmp_1 ^ _res)) < 0;
                ctx.R1 = _res;
            }
            {
                uint _tmp_0 = (uint)0x66;
                ctx.N = (int)_tmp_0 < 0;
                ctx.Z = _tmp_0 == 0u;
                ctx.R2 = _tmp_0;
            }
            // FUN_0202E19C(sp+292, block+0x14, 0x66) fills the area from which R4 later reads the
            // entity entries.
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0202e19cu, true);
            ctx.R14 = 0x020cd5f3u;
            Recomp.PushActiveCall(0x020cd5f2u);
            Funcs.FUN_0202E19C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020cd5f2u)) return;
            resume_20CD5F2: ;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020cd5e0u, 3, true);
            // FUN_0202E040 closes the sp+292 sequence before the next FUN_0200FBC4 call fills
            // sp+160 again.
            ctx.R0 = ctx.R13 + 292u;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0202e040u, true);
            ctx.R14 = 0x020cd5f9u;
            Recomp.PushActiveCall(0x020cd5f8u);
            Funcs.FUN_0202E040(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020cd5f8u)) return;
            resume_20CD5F8: ;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020cd5e0u, 4, true) + CPUTiming.FetchCycles(0x020cd600u, 2, true);
            ctx.R2 = ctx.R13 + 256u;
            // The selector is again the third argument, and this time 0x0211222E goes in R1. The
            // buffer at sp+160 is rewritten, so the earlier contents are gone by the FUN_020234A0
            // call below.
            ctx.R2 = Memory.Read8(ctx.R2 + 18u);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020cd824u);
            ctx.R1 = 0x0211222eu;
            ctx.R0 = ctx.R13 + 160u;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0200fbc4u, true);
            ctx.R14 = 0x020cd605u;
            Recomp.PushActiveCall(0x020cd604u);
            Funcs.FUN_0200FBC4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020cd604u)) return;
            resume_20CD604: ;
            // 0x66 + 0xA2 = 0x108 = 0x7C + 0x8C. The first fixed record gets 2 in that field,
            // where the other three got 1.
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020cd600u, 12, true);
            // 0x66 is read back from sp+28, and the block is loaded in the same step so that the
            // add below gives the offset before the store.
            ctx.R0 = Loads.Word(ctx.R13 + 28);
            ctx.R2 = Loads.Word(ctx.R4 + 0);
            {
                uint _tmp_0 = ctx.R0;
                uint _tmp_1 = (uint)0xa2;
                uint _res = _tmp_0 + _tmp_1;
                ctx.C = _res < _tmp_0;
                ctx.V = (int)((_tmp_0 ^ _res) & (_tmp_1 ^ _res)) < 0;
                ctx.R0 = _res;
            }
            ctx.R1 = (uint)0x2;
            Memory.Write32(ctx.R2 + ctx.R0, ctx.R1);
            Memory.Write32(ctx.R13 + 28, ctx.R0);
            // The FUN_020234A0 arguments are the saved R1, sp+160, 1 and 0. The buffer
            // FUN_0200FBC4 filled takes the place of the constant address the other fixed records
            // pass.
            ctx.R0 = Loads.Word(ctx.R13 + 8);
            ctx.R1 = ctx.R13 + 160u;
            ctx.R2 = (uint)0x1;
            {
                uint _tmp_0 = (uint)0x0;
                ctx.N = (int)_tmp_0 < 0;
                ctx.Z = _tmp_0 == 0u;
                ctx.R3 = _tmp_0;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020234a0u, true);
            ctx.R14 = 0x020cd61du;
            Recomp.PushActiveCall(0x020cd61cu);
            Funcs.FUN_020234A0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020cd61cu)) return;
            resume_20CD61C: ;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020cd600u, 2, true) + CPUTiming.FetchCycles(0x020cd620u, 3, true);
            ctx.R1 = ctx.R0;
            // Block + 0x7C, the first fixed record.
            ctx.R0 = Loads.Word(ctx.R4 + 0);
            {
                uint _tmp_0 = ctx.R0;
                uint _tmp_1 = (uint)0x7c;
                uint _res = _tmp_0 + _tmp_1;
                ctx.N = (int)_res < 0;
                ctx.Z = _res == 0u;
                ctx.C = _res < _tmp_0;
                ctx.V = (int)((_tmp_0 ^ _res) & (_tmp_1 ^ _res)) < 0;
                ctx.R0 = _res;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020cd450u, true);
            ctx.R14 = 0x020cd627u;
            Recomp.PushActiveCall(0x020cd626u);
            Funcs.FUN_020CD450(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020cd626u)) return;
            resume_20CD626: ;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020cd620u, 9, true);
            // 0x2 << 15 = 0x10000 goes to block+0xB8, the +0x3C word of the first fixed record.
            // FUN_020CD428(block, 1) then precedes the setup of array record 1.
            ctx.R0 = (uint)0x2u;
            // R1 = 2 << 15 = 0x10000 is built from R0 before R0 is reused for the block address.
            ctx.R1 = ctx.R0 << 15;
            ctx.R0 = Loads.Word(ctx.R4 + 0);
            {
                uint _tmp_0 = ctx.R0;
                uint _tmp_1 = (uint)0xb8;
                uint _res = _tmp_0 + _tmp_1;
                ctx.C = _res < _tmp_0;
                ctx.V = (int)((_tmp_0 ^ _res) & (_tmp_1 ^ _res)) < 0;
                ctx.R0 = _res;
            }
            Memory.Write32(ctx.R0 + 0, ctx.R1);
            // FUN_020CD428(block, 1). Its result in R0 is not tested here, unlike the same call in
            // the entity loop, and R0 is overwritten right after.
            ctx.R0 = Loads.Word(ctx.R4 + 0);
            {
                uint _tmp_0 = (uint)0x1;
                ctx.N = (int)_tmp_0 < 0;
                ctx.Z = _tmp_0 == 0u;
                ctx.R1 = _tmp_0;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020cd428u, true);
            ctx.R14 = 0x020cd639u;
            Recomp.PushActiveCall(0x020cd638u);
            Funcs.FUN_020CD428(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020cd638u)) return;
            resume_20CD638: ;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020cd620u, 4, true) + CPUTiming.FetchCycles(0x020cd640u, 7, true);
            // 2 << 9 = 0x400 = 0x2DC + 1*0x98 + 0x8C, the +0x8C field of array record 1. Array
            // record n always has this field at block + 0x368 + n*0x98.
            ctx.R0 = (uint)0x2u;
            {
                // Carry takes bit 23 of the source, the last bit shifted out by a shift of 9. For
                // 2 it is clear.
                uint _tmp_0 = ctx.R0;
                uint _res = _tmp_0 << 9;
                ctx.C = (_tmp_0 & 0x800000u) != 0u;
                ctx.R1 = _res;
            }
            ctx.R2 = Loads.Word(ctx.R4 + 0);
            ctx.R0 = (uint)0x1u;
            // Writes 1 to block+0x400, array record 1's +0x8C word.
            Memory.Write32(ctx.R2 + ctx.R1, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R13 + 8);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020cd828u);
            // 0x02112249, 0x02112264 and 0x0211227F are the R1 constants for array records 1, 17
            // and 31.
            ctx.R1 = 0x02112249u;
            ctx.R2 = (uint)0x1;
            {
                uint _tmp_0 = (uint)0x0;
                ctx.N = (int)_tmp_0 < 0;
                ctx.Z = _tmp_0 == 0u;
                ctx.R3 = _tmp_0;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020234a0u, true);
            ctx.R14 = 0x020cd64fu;
            Recomp.PushActiveCall(0x020cd64eu);
            Funcs.FUN_020234A0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020cd64eu)) return;
            resume_20CD64E: ;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020cd640u, 8, true);
            ctx.R2 = ctx.R0;
            ctx.R0 = ctx.R7;
            ctx.R1 = Loads.Word(ctx.R4 + 0);
            // 0x2D0 + 164 = 0x374, the start of array record 1.
            ctx.R0 = ctx.R0 + 164u;
            ctx.R0 = ctx.R1 + ctx.R0;
            {
                uint _tmp_0 = ctx.R2;
                uint _tmp_1 = (uint)0x0;
                uint _res = _tmp_0 + _tmp_1;
                ctx.N = (int)_res < 0;
                ctx.Z = _res == 0u;
                ctx.C = _res < _tmp_0;
                ctx.V = (int)((_tmp_0 ^ _res) & (_tmp_1 ^ _res)) < 0;
                ctx.R1 = _res;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020cd450u, true);
            ctx.R14 = 0x020cd65fu;
            Recomp.PushActiveCall(0x020cd65eu);
            Funcs.FUN_020CD450(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020cd65eu)) return;
            resume_20CD65E: ;
            // Data entries are 0x1C bytes each: entry n starts at R6 + n*0x1C and holds three
            // signed halfwords at +4, +6 and +8. Entry 1 therefore has them at R6+0x20, +0x22 and
            // +0x24. Each value is scaled by 4096 (shift 12) and stored as a word in the record's
            // +0x38, +0x3C and +0x40 fields, here block+0x3AC, 0x3B0 and 0x3B4. For example, -3 is
            // loaded sign-extended and becomes 0xFFFFD000.
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020cd640u, 1, true) + CPUTiming.FetchCycles(0x020cd660u, 16, true) + CPUTiming.FetchCycles(0x020cd680u, 10, true);
            ctx.R0 = (uint)0x20u;
            // Entry 1's +4 halfword is at R6 + 0x1C + 4 = R6 + 0x20. The signed load keeps a
            // negative value negative through the shift.
            ctx.R0 = Loads.SignedHalfword(ctx.R6 + ctx.R0);
            // After the add of 32 below, R3 = R6 + 0x20, so offsets 2 and 4 from R3 reach the
            // entry's +6 and +8 halfwords.
            ctx.R3 = ctx.R6;
            ctx.R1 = Loads.Word(ctx.R4 + 0);
            ctx.R2 = ctx.R0 << 12;
            ctx.R0 = ctx.R7;
            ctx.R0 = ctx.R0 + 220u;
            Memory.Write32(ctx.R1 + ctx.R0, ctx.R2);
            ctx.R3 = ctx.R3 + 32u;
            ctx.R0 = (uint)0x2u;
            ctx.R0 = Loads.SignedHalfword(ctx.R3 + ctx.R0);
            ctx.R1 = Loads.Word(ctx.R4 + 0);
            ctx.R2 = ctx.R0 << 12;
            ctx.R0 = ctx.R7;
            ctx.R0 = ctx.R0 + 224u;
            Memory.Write32(ctx.R1 + ctx.R0, ctx.R2);
            ctx.R0 = (uint)0x4u;
            ctx.R0 = Loads.SignedHalfword(ctx.R3 + ctx.R0);
            ctx.R1 = Loads.Word(ctx.R4 + 0);
            ctx.R2 = ctx.R0 << 12;
            ctx.R0 = ctx.R7;
            {
                uint _tmp_0 = ctx.R0;
                uint _tmp_1 = 0xE4u;
                uint _res = _tmp_0 + _tmp_1;
                ctx.C = _res < _tmp_0;
                ctx.V = (int)((_tmp_0 ^ _res) & (_tmp_1 ^ _res)) < 0;
                ctx.R0 = _res;
            }
            Memory.Write32(ctx.R1 + ctx.R0, ctx.R2);
            // FUN_020CD428(block, n) is called just before array record n is set up: here n = 0x11
            // = 17, and below n = 0x1F = 31.
            ctx.R0 = Loads.Word(ctx.R4 + 0);
            {
                uint _tmp_0 = (uint)0x11;
                ctx.N = (int)_tmp_0 < 0;
                ctx.Z = _tmp_0 == 0u;
                ctx.R1 = _tmp_0;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020cd428u, true);
            ctx.R14 = 0x020cd695u;
            Recomp.PushActiveCall(0x020cd694u);
            Funcs.FUN_020CD428(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020cd694u)) return;
            resume_20CD694: ;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020cd680u, 6, true) + CPUTiming.FetchCycles(0x020cd6a0u, 6, true);
            // 0x36 << 6 = 0xD80 = 0x368 + 17*0x98, the +0x8C field of array record 17. sp+48 keeps
            // the offset so the other fields can be derived from it after the calls.
            ctx.R0 = (uint)0x36;
            {
                // Carry takes bit 26 of the source, the last bit shifted out by a shift of 6. For
                // 0x36 it is clear.
                uint _tmp_0 = ctx.R0;
                uint _res = _tmp_0 << 6;
                ctx.C = (_tmp_0 & 0x4000000u) != 0u;
                ctx.R0 = _res;
            }
            ctx.R2 = Loads.Word(ctx.R4 + 0);
            ctx.R1 = (uint)0x1u;
            Memory.Write32(ctx.R2 + ctx.R0, ctx.R1);
            // The offset 0xD80 is kept at sp+48 because R0 is both the first argument and the
            // result register of the coming calls.
            Memory.Write32(ctx.R13 + 48, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R13 + 8);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020cd82cu);
            ctx.R1 = 0x02112264u;
            ctx.R2 = (uint)0x1;
            {
                uint _tmp_0 = (uint)0x0;
                ctx.N = (int)_tmp_0 < 0;
                ctx.Z = _tmp_0 == 0u;
                ctx.R3 = _tmp_0;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020234a0u, true);
            ctx.R14 = 0x020cd6adu;
            Recomp.PushActiveCall(0x020cd6acu);
            Funcs.FUN_020234A0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020cd6acu)) return;
            resume_20CD6AC: ;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020cd6a0u, 8, true);
            ctx.R2 = ctx.R0;
            // Under the ARM calling convention R0 to R3 are not kept across calls, so the offset
            // is read back from sp+48 rather than taken from a register.
            ctx.R0 = Loads.Word(ctx.R13 + 48);
            ctx.R1 = Loads.Word(ctx.R4 + 0);
            // 0xD80 - 140 = 0xCF4, the start of array record 17.
            ctx.R0 = ctx.R0 - 140u;
            ctx.R0 = ctx.R1 + ctx.R0;
            {
                uint _tmp_0 = ctx.R2;
                uint _tmp_1 = (uint)0x0;
                uint _res = _tmp_0 + _tmp_1;
                ctx.N = (int)_res < 0;
                ctx.Z = _res == 0u;
                ctx.C = _res < _tmp_0;
                ctx.V = (int)((_tmp_0 ^ _res) & (_tmp_1 ^ _res)) < 0;
                ctx.R1 = _res;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020cd450u, true);
            ctx.R14 = 0x020cd6bdu;
            Recomp.PushActiveCall(0x020cd6bcu);
            Funcs.FUN_020CD450(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020cd6bcu)) return;
            resume_20CD6BC: ;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020cd6a0u, 2, true) + CPUTiming.FetchCycles(0x020cd6c0u, 16, true) + CPUTiming.FetchCycles(0x020cd6e0u, 12, true);
            // 0x2D0 - 240 = 0x1E0 = 17*0x1C + 4, the first halfword of data entry 17. The targets
            // 0xD80 - 84, - 80 and - 0x4C are 0xD2C, 0xD30 and 0xD34, the record's +0x38, +0x3C
            // and +0x40 fields.
            ctx.R0 = ctx.R7;
            // R3 = R6 + 0x1E0 points at entry 17's +4 halfword. The next two lines compute the
            // same offset again for the first load instead of reusing R3.
            ctx.R0 = ctx.R0 - 240u;
            ctx.R3 = ctx.R6 + ctx.R0;
            ctx.R0 = ctx.R7;
            ctx.R0 = ctx.R0 - 240u;
            ctx.R0 = Loads.SignedHalfword(ctx.R6 + ctx.R0);
            ctx.R1 = Loads.Word(ctx.R4 + 0);
            ctx.R2 = ctx.R0 << 12;
            ctx.R0 = Loads.Word(ctx.R13 + 48);
            ctx.R0 = ctx.R0 - 84u;
            Memory.Write32(ctx.R1 + ctx.R0, ctx.R2);
            ctx.R0 = (uint)0x2u;
            ctx.R0 = Loads.SignedHalfword(ctx.R3 + ctx.R0);
            ctx.R1 = Loads.Word(ctx.R4 + 0);
            ctx.R2 = ctx.R0 << 12;
            ctx.R0 = Loads.Word(ctx.R13 + 48);
            ctx.R0 = ctx.R0 - 80u;
            Memory.Write32(ctx.R1 + ctx.R0, ctx.R2);
            ctx.R0 = (uint)0x4u;
            ctx.R0 = Loads.SignedHalfword(ctx.R3 + ctx.R0);
            ctx.R1 = Loads.Word(ctx.R4 + 0);
            ctx.R2 = ctx.R0 << 12;
            ctx.R0 = Loads.Word(ctx.R13 + 48);
            {
                uint _tmp_0 = ctx.R0;
                uint _tmp_1 = (uint)0x4c;
                uint _res = _tmp_0 - _tmp_1;
                ctx.C = _tmp_0 >= _tmp_1;
                ctx.V = (int)((_tmp_0 ^ _tmp_1) & (_tmp_0 ^ _res)) < 0;
                ctx.R0 = _res;
            }
            Memory.Write32(ctx.R1 + ctx.R0, ctx.R2);
            Memory.Write32(ctx.R13 + 48, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R4 + 0);
            {
                uint _tmp_0 = (uint)0x1f;
                ctx.N = (int)_tmp_0 < 0;
                ctx.Z = _tmp_0 == 0u;
                ctx.R1 = _tmp_0;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020cd428u, true);
            ctx.R14 = 0x020cd6f9u;
            Recomp.PushActiveCall(0x020cd6f8u);
            Funcs.FUN_020CD428(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020cd6f8u)) return;
            resume_20CD6F8: ;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020cd6e0u, 4, true) + CPUTiming.FetchCycles(0x020cd700u, 7, true);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020cd830u);
            // 0x15D0 = 0x368 + 31*0x98, the +0x8C field of array record 31. The record starts at
            // 0x15D0 - 140 = 0x1544.
            ctx.R0 = 0x15d0u;
            ctx.R2 = Loads.Word(ctx.R4 + 0);
            ctx.R1 = (uint)0x1u;
            // Array record 31's +0x8C word gets 1. 0x15D0 goes to sp+44 for the same reason 0xD80
            // went to sp+48.
            Memory.Write32(ctx.R2 + ctx.R0, ctx.R1);
            Memory.Write32(ctx.R13 + 44, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R13 + 8);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020cd834u);
            ctx.R1 = 0x0211227fu;
            ctx.R2 = (uint)0x1;
            {
                uint _tmp_0 = (uint)0x0;
                ctx.N = (int)_tmp_0 < 0;
                ctx.Z = _tmp_0 == 0u;
                ctx.R3 = _tmp_0;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020234a0u, true);
            ctx.R14 = 0x020cd70fu;
            Recomp.PushActiveCall(0x020cd70eu);
            Funcs.FUN_020234A0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020cd70eu)) return;
            resume_20CD70E: ;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020cd700u, 8, true);
            ctx.R2 = ctx.R0;
            ctx.R0 = Loads.Word(ctx.R13 + 44);
            ctx.R1 = Loads.Word(ctx.R4 + 0);
            ctx.R0 = ctx.R0 - 140u;
            ctx.R0 = ctx.R1 + ctx.R0;
            {
                uint _tmp_0 = ctx.R2;
                uint _tmp_1 = (uint)0x0;
                uint _res = _tmp_0 + _tmp_1;
                ctx.N = (int)_res < 0;
                ctx.Z = _res == 0u;
                ctx.C = _res < _tmp_0;
                ctx.V = (int)((_tmp_0 ^ _res) & (_tmp_1 ^ _res)) < 0;
                ctx.R1 = _res;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020cd450u, true);
            ctx.R14 = 0x020cd71fu;
            Recomp.PushActiveCall(0x020cd71eu);
            Funcs.FUN_020CD450(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020cd71eu)) return;
            resume_20CD71E: ;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020cd700u, 1, true) + CPUTiming.FetchCycles(0x020cd720u, 16, true) + CPUTiming.FetchCycles(0x020cd740u, 9, true);
            // 0x2D0 + 152 = 0x368 = 31*0x1C + 4, the first halfword of data entry 31. The
            // destinations are 0x157C, 0x1580 and 0x1584. R7 is written again before its next
            // read.
            ctx.R0 = ctx.R7;
            ctx.R0 = ctx.R0 + 152u;
            ctx.R7 = ctx.R7 + 152u;
            ctx.R3 = ctx.R6 + ctx.R0;
            ctx.R0 = Loads.SignedHalfword(ctx.R6 + ctx.R7);
            ctx.R1 = Loads.Word(ctx.R4 + 0);
            ctx.R2 = ctx.R0 << 12;
            ctx.R0 = Loads.Word(ctx.R13 + 44);
            ctx.R0 = ctx.R0 - 84u;
            Memory.Write32(ctx.R1 + ctx.R0, ctx.R2);
            ctx.R0 = (uint)0x2u;
            ctx.R0 = Loads.SignedHalfword(ctx.R3 + ctx.R0);
            ctx.R1 = Loads.Word(ctx.R4 + 0);
            ctx.R2 = ctx.R0 << 12;
            ctx.R0 = Loads.Word(ctx.R13 + 44);
            ctx.R0 = ctx.R0 - 80u;
            Memory.Write32(ctx.R1 + ctx.R0, ctx.R2);
            ctx.R0 = (uint)0x4u;
            ctx.R0 = Loads.SignedHalfword(ctx.R3 + ctx.R0);
            ctx.R1 = Loads.Word(ctx.R4 + 0);
            ctx.R2 = ctx.R0 << 12;
            ctx.R0 = Loads.Word(ctx.R13 + 44);
            // 76 = 0x4C, so this gives 0x1584, the +0x40 field. sp+44 is updated before the store
            // here, the reverse of the order used for record 17.
            ctx.R0 = ctx.R0 - 76u;
            Memory.Write32(ctx.R13 + 44, ctx.R0);
            Memory.Write32(ctx.R1 + ctx.R0, ctx.R2);
            // Fresh setup rejoins the common path.
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020cd756u, true);
            goto resume_20CD756;
            // The block already exists. R1 still holds the value read from 0x02273C1C, so R6
            // points at the loaded data exactly as on the setup path.
            resume_20CD752: ;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020cd740u, 2, true);
            // The same 0x3E3C constant, charged at 0x020CD80C as on the setup path.
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020cd80cu);
            ctx.R0 = 0x3e3cu;
            ctx.R6 = ctx.R1 + ctx.R0;
            resume_20CD756: ;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020cd740u, 5, true) + CPUTiming.FetchCycles(0x020cd760u, 8, true);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020cd804u);
            // The slot is read again here, so both paths continue from the same block address.
            ctx.R0 = 0x02273c1cu;
            // R1 = block. The halfword at block+2 is read signed through the offset 2 held in R0.
            ctx.R1 = Loads.Word(ctx.R0 + 0);
            ctx.R0 = (uint)0x2u;
            ctx.R2 = Loads.SignedHalfword(ctx.R1 + ctx.R0);
            // R4 held the slot address 0x02273C1C on both paths and is overwritten here. The slot
            // is read through the constant again wherever the block is needed later.
            ctx.R4 = ctx.R1;
            // From here R4 = block+0x14, the 0x66-byte area. Entity k has a 6-byte entry at R4 + 6
            // + 6k, so only k = 0..15 lies inside that area; the entry for 15 ends at block+0x7A.
            ctx.R4 = ctx.R4 + 20u;
            // The value is read signed and written back as 16 bits. For example, 0x7FFF becomes
            // 0x8000 and 0xFFFF becomes 0.
            ctx.R2 = ctx.R2 + 1u;
            Memory.Write16(ctx.R1 + 2u, (ushort)ctx.R2);
            // R1 = R5 + 230, the halfword that is limited below.
            ctx.R1 = ctx.R5;
            ctx.R1 = ctx.R1 + 230u;
            // Unsigned compare: values 0..3 are kept, and anything larger is replaced with 2 (R0
            // still holds 2 from the offset load above). For example, 7 becomes 2 and 3 stays 3.
            ctx.R1 = Loads.Halfword(ctx.R1 + 0);
            {
                uint _tmp_0 = ctx.R1;
                uint _tmp_1 = (uint)0x3;
                uint _res = _tmp_0 - _tmp_1;
                ctx.Z = _res == 0u;
                ctx.C = _tmp_0 >= _tmp_1;
            }
            // For a value of 0, C is clear and the value stays. For 4, C is set and Z is clear, so
            // 2 is written.
            if (!ctx.C || ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020cd776u, true);
            } else {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020cd760u, 3, true);
                ctx.R1 = ctx.R5;
                ctx.R1 = ctx.R1 + 230u;
                // R1 is rebuilt as R5+230 because it now holds the loaded value. R0 = 2 is stored
                // as a halfword.
                Memory.Write16(ctx.R1 + 0u, (ushort)ctx.R0);
            }
            resume_20CD776: ;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020cd760u, 5, true) + CPUTiming.FetchCycles(0x020cd780u, 4, true);
            // sp+16 is a mask read per entity in the loop at 0x020CDAC8; only the handler at
            // 0x020CD99E sets a bit in it. The halfword at R5+228 starts every call at zero and
            // collects one bit per entity placed.
            ctx.R1 = ctx.R5;
            // One zero in R0 clears both the mask word at sp+16 and the halfword at R5+228.
            ctx.R0 = (uint)0x0;
            ctx.R1 = ctx.R1 + 228u;
            Memory.Write32(ctx.R13 + 16, ctx.R0);
            Memory.Write16(ctx.R1 + 0u, (ushort)ctx.R0);
            ctx.R0 = ctx.R13 + 256u;
            // Unsigned compare: selector values above 13 go straight to the entity loop, and 0..13
            // pick a handler through the table below.
            ctx.R0 = Memory.Read8(ctx.R0 + 18u);
            {
                uint _tmp_0 = ctx.R0;
                uint _tmp_1 = (uint)0xD;
                uint _res = _tmp_0 - _tmp_1;
                ctx.Z = _res == 0u;
                ctx.C = _tmp_0 >= _tmp_1;
            }
            if (ctx.C && !ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020cd7deu, true);
                goto resume_20CD7DE;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020cd780u, 6, true);
            // The halfword table sits in emulated memory at 0x020CD794 (0x020CD78E + 6), one entry
            // per selector value 0..13, so the entry for 13 is at 0x020CD7AE. Each entry is a
            // signed offset added to 0x020CD796.
            ctx.R0 = ctx.R0 + ctx.R0;
            ctx.R0 = ctx.R0 + 0x020cd78eu;
            ctx.R0 = Loads.Halfword(ctx.R0 + 6u);
            ctx.R0 = ctx.R0 << 16;
            // The shift pair sign-extends the entry. For example, an entry of 0xFFF0 becomes -16
            // and gives 0x020CD786, which is not a listed target and would reach the throw below.
            ctx.R0 = (uint)((int)ctx.R0 >> 16);
            // For example, an entry of 0x1A gives 0x020CD7B0, the first listed target.
            uint _target_0 = 0x020cd796u + ctx.R0;
            // JumpCycles is charged for the computed target before the target is checked, so the
            // cost has already been added when a SwitchError is thrown.
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(_target_0, true);
            // Only these nine targets can be reached through the table. A table value that yields
            // any other address throws SwitchError instead of jumping to an unlisted place.
            switch (_target_0 & ~1u) {
                case 0x020CD7B0u: goto resume_20CD7B0;
                case 0x020CD83Cu: goto resume_20CD83C;
                case 0x020CD8B4u: goto resume_20CD8B4;
                case 0x020CD8E4u: goto resume_20CD8E4;
                case 0x020CD93Au: goto resume_20CD93A;
                case 0x020CD99Eu: goto resume_20CD99E;
                case 0x020CDA00u: goto resume_20CDA00;
                case 0x020CDA54u: goto resume_20CDA54;
                case 0x020CDA7Cu: goto resume_20CDA7C;
            }
            // 0x020CD792 is the address reported for the dispatch branch, with the computed target
            // passed alongside it.
            throw Recomp.SwitchError("FUN_020CD47C", 0x020cd792u, _target_0);
            // Each handler scans the five entries at sp+224 (stride 6) from index 0 and stops at
            // the first match; R1 = 1 marks the match. Here a match is type 4 with a non-zero +6
            // halfword. The start index comes from sp+16, which is still 0 at this point.
            resume_20CD7B0: ;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020cd7a0u, 4, true);
            // The same word seeds both the index in R0 and the match flag in R1, so each scan
            // starts at index 0 with no match.
            ctx.R1 = Loads.Word(ctx.R13 + 16);
            // R7 = 6 is the entry stride. R7's setup-path offset is not needed after 0x020CD756,
            // so R7 is free here.
            ctx.R7 = (uint)0x6;
            ctx.R0 = ctx.R1;
            // The scan jumps to its bound test first, so the body runs only after the index has
            // been checked against 5.
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020cd7d2u, true);
            goto resume_20CD7D2;
            resume_20CD7B8: ;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020cd7a0u, 4, true) + CPUTiming.FetchCycles(0x020cd7c0u, 4, true);
            Recomp.NoteBlock(ctx, 0x020cd7b8u);
            if (Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020cd7b8u);
            // R3 = 6 * index, the byte offset of the entry in the table at sp+224.
            ctx.R3 = ctx.R0;
            {
                uint _tmp_0 = ctx.R7;
                uint _tmp_1 = ctx.R3;
                uint _res = _tmp_0 * _tmp_1;
                ctx.R3 = _res;
            }
            ctx.R2 = ctx.R13 + 224u;
            ctx.R3 = ctx.R2 + ctx.R3;
            ctx.R2 = Loads.Halfword(ctx.R3 + 4u);
            // R1 is cleared on each pass, so after the loop it reflects only the last entry
            // examined, which is the matching one if any matched.
            ctx.R1 = 0u;
            {
                uint _res = ctx.R2 - 4u;
                ctx.Z = _res == 0u;
            }
            if (!ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020cd7d0u, true);
            } else {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020cd7c0u, 3, true);
                // The +6 halfword is read only after a type match. A zero leaves R1 at 0, and the
                // scan goes on.
                ctx.R2 = Loads.Halfword(ctx.R3 + 6u);
                ctx.Z = ctx.R2 == 0u;
                if (ctx.Z) {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020cd7d0u, true);
                } else {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020cd7c0u, 1, true);
                    ctx.R1 = 1u;
                }
            }
            resume_20CD7D0: ;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020cd7c0u, 1, true);
            // The index is incremented even after a match. For example, a match on entry 4 ends
            // the loop with R0 = 5 and R1 = 1.
            ctx.R0 = ctx.R0 + 1u;
            resume_20CD7D2: ;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020cd7c0u, 2, true);
            {
                uint _tmp_0 = ctx.R0;
                uint _tmp_1 = (uint)0x5;
                uint _res = _tmp_0 - _tmp_1;
                ctx.N = (int)_res < 0;
                ctx.V = (int)((_tmp_0 ^ _tmp_1) & (_tmp_0 ^ _res)) < 0;
            }
            // Signed compare: the scan continues while the index is below 5 and nothing has
            // matched.
            if (ctx.N == ctx.V) {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020cd7dau, true);
            } else {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020cd7c0u, 2, true);
                ctx.Z = ctx.R1 == 0u;
                if (ctx.Z) {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020cd7b8u, true);
                    goto resume_20CD7B8;
                }
            }
            resume_20CD7DA: ;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020cd7c0u, 2, true);
            // With R1 = 1 the handler goes on to place entity 11 at 0x020CD7E0. Otherwise control
            // goes to the entity loop and nothing is placed.
            ctx.Z = ctx.R1 == 0u;
            if (!ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020cd7e0u, true);
                goto resume_20CD7E0;
            }
            resume_20CD7DE: ;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020cd7c0u, 1, true);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020cda7cu, true);
            goto resume_20CDA7C;
            // Type 4 matched: entity 11 (bit 0x800 in R5+228, R2 = 0xB set at 0x020CD936). Its
            // entry at R4+72 = R4 + 6 + 6*11 goes to sp+0, R6+0x96C goes to sp+4, and R1 = 0x56.
            resume_20CD7E0: ;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020cd7e0u, 16, true) + CPUTiming.FetchCycles(0x020cd800u, 2, true);
            // The halfword at R5+228 is read, ORed with 2 << 10 = 0x800 and written back, so bits
            // set earlier in this call are kept.
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 228u;
            ctx.R1 = Loads.Halfword(ctx.R0 + 0);
            ctx.R0 = (uint)0x2u;
            ctx.R0 = ctx.R0 << 10;
            ctx.R1 = ctx.R1 | ctx.R0;
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 228u;
            Memory.Write16(ctx.R0 + 0u, (ushort)ctx.R1);
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 + 72u;
            // sp+0 gets block + 0x14 + 72 = block + 0x5C, the 6-byte entry of entity 11.
            Memory.Write32(ctx.R13 + 0, ctx.R0);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020cd838u);
            // 0x96C comes from the constant at 0x020CD838. Added to R6, it gives an address in the
            // loaded data for sp+4.
            ctx.R0 = 0x96cu;
            ctx.R1 = (uint)0x56;
            ctx.R0 = ctx.R6 + ctx.R0;
            Memory.Write32(ctx.R13 + 4, ctx.R0);
            {
                // The flagged move puts the object in R0. R1 = 0x56 is already set, and R2 and R3
                // are filled at the shared tail.
                uint _tmp_0 = ctx.R5;
                uint _tmp_1 = 0x0u;
                uint _res = _tmp_0 + _tmp_1;
                ctx.C = _res < _tmp_0;
                ctx.V = (int)((_tmp_0 ^ _res) & (_tmp_1 ^ _res)) < 0;
                ctx.R0 = _res;
            }
            // Shares the tail at 0x020CD936, which sets R2 = 0xB and falls into the call.
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020cd936u, true);
            goto resume_20CD936;
            // Same scan, matching type 3 with a non-zero +6. Both outcomes place entity 10 (bit
            // 0x400, entry at R4+66): a match passes R1 = 0x5D and R6+0xA30, no match passes R1 =
            // 0x57 and R6+0x988.
            resume_20CD83C: ;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020cd820u, 2, true) + CPUTiming.FetchCycles(0x020cd840u, 2, true);
            // Same start as at 0x020CD7B0: the index and the match flag come from sp+16, and R7
            // holds the stride 6.
            ctx.R1 = Loads.Word(ctx.R13 + 16);
            ctx.R7 = (uint)0x6;
            ctx.R0 = ctx.R1;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020cd85eu, true);
            goto resume_20CD85E;
            resume_20CD844: ;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020cd840u, 8, true);
            Recomp.NoteBlock(ctx, 0x020cd844u);
            if (Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020cd844u);
            ctx.R3 = ctx.R0;
            {
                uint _tmp_0 = ctx.R7;
                uint _tmp_1 = ctx.R3;
                uint _res = _tmp_0 * _tmp_1;
                ctx.R3 = _res;
            }
            ctx.R2 = ctx.R13 + 224u;
            ctx.R3 = ctx.R2 + ctx.R3;
            ctx.R2 = Loads.Halfword(ctx.R3 + 4u);
            ctx.R1 = 0u;
            {
                // Type 3 is the only difference from the scan at 0x020CD7B8. The index and flag
                // handling are the same.
                uint _res = ctx.R2 - 3u;
                ctx.Z = _res == 0u;
            }
            if (!ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020cd85cu, true);
            } else {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020cd840u, 3, true);
                ctx.R2 = Loads.Halfword(ctx.R3 + 6u);
                ctx.Z = ctx.R2 == 0u;
                if (ctx.Z) {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020cd85cu, true);
                } else {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020cd840u, 1, true);
                    ctx.R1 = 1u;
                }
            }
            resume_20CD85C: ;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020cd840u, 1, true);
            ctx.R0 = ctx.R0 + 1u;
            resume_20CD85E: ;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020cd840u, 1, true) + CPUTiming.FetchCycles(0x020cd860u, 1, true);
            {
                uint _tmp_0 = ctx.R0;
                uint _tmp_1 = (uint)0x5;
                uint _res = _tmp_0 - _tmp_1;
                ctx.N = (int)_res < 0;
                ctx.V = (int)((_tmp_0 ^ _tmp_1) & (_tmp_0 ^ _res)) < 0;
            }
            if (ctx.N == ctx.V) {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020cd866u, true);
            } else {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020cd860u, 2, true);
                ctx.Z = ctx.R1 == 0u;
                if (ctx.Z) {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020cd844u, true);
                    goto resume_20CD844;
                }
            }
            resume_20CD866: ;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020cd860u, 2, true);
            // Unlike the first handler, this one places an entity on both outcomes. R1 only
            // chooses the constant and the data address.
            ctx.Z = ctx.R1 == 0u;
            if (ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020cd890u, true);
            } else {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020cd860u, 11, true) + CPUTiming.FetchCycles(0x020cd880u, 8, true);
                ctx.R0 = ctx.R5;
                ctx.R0 = ctx.R0 + 228u;
                ctx.R1 = Loads.Halfword(ctx.R0 + 0);
                ctx.R0 = (uint)0x1u;
                // 1 << 10 = 0x400, the bit for entity 10.
                ctx.R0 = ctx.R0 << 10;
                ctx.R1 = ctx.R1 | ctx.R0;
                ctx.R0 = ctx.R5;
                ctx.R0 = ctx.R0 + 228u;
                Memory.Write16(ctx.R0 + 0u, (ushort)ctx.R1);
                ctx.R0 = ctx.R4;
                ctx.R0 = ctx.R0 + 66u;
                // sp+0 gets block + 0x14 + 66 = block + 0x56, the entry of entity 10.
                Memory.Write32(ctx.R13 + 0, ctx.R0);
                ctx.R0 = (uint)0xa3;
                // 0xA3 << 4 = 0xA30 is added to R6 for sp+4.
                ctx.R0 = ctx.R0 << 4;
                ctx.R0 = ctx.R6 + ctx.R0;
                Memory.Write32(ctx.R13 + 4, ctx.R0);
                {
                    uint _tmp_0 = ctx.R5;
                    uint _tmp_1 = 0x0u;
                    uint _res = _tmp_0 + _tmp_1;
                    ctx.C = _res < _tmp_0;
                    ctx.V = (int)((_tmp_0 ^ _res) & (_tmp_1 ^ _res)) < 0;
                    ctx.R0 = _res;
                }
                ctx.R1 = (uint)0x5d;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020cd99au, true);
                // 0x020CD99A sets R2 = 10 and falls into the shared call.
                goto resume_20CD99A;
            }
            resume_20CD890: ;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020cd880u, 8, true) + CPUTiming.FetchCycles(0x020cd8a0u, 10, true);
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 228u;
            ctx.R1 = Loads.Halfword(ctx.R0 + 0);
            ctx.R0 = (uint)0x1u;
            ctx.R0 = ctx.R0 << 10;
            ctx.R1 = ctx.R1 | ctx.R0;
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 228u;
            Memory.Write16(ctx.R0 + 0u, (ushort)ctx.R1);
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 + 66u;
            Memory.Write32(ctx.R13 + 0, ctx.R0);
            // 0x988 comes from the constant at 0x020CDB8C. It is the no-match counterpart of
            // 0xA30.
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020cdb8cu);
            ctx.R0 = 0x988u;
            ctx.R1 = (uint)0x57;
            ctx.R0 = ctx.R6 + ctx.R0;
            Memory.Write32(ctx.R13 + 4, ctx.R0);
            {
                uint _tmp_0 = ctx.R5;
                uint _tmp_1 = 0x0u;
                uint _res = _tmp_0 + _tmp_1;
                ctx.C = _res < _tmp_0;
                ctx.V = (int)((_tmp_0 ^ _res) & (_tmp_1 ^ _res)) < 0;
                ctx.R0 = _res;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020cd99au, true);
            goto resume_20CD99A;
            // Type 7 with a non-zero +6. A match goes to the shared tail at 0x020CDA2E (entity 8);
            // no match places nothing.
            resume_20CD8B4: ;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020cd8a0u, 4, true);
            ctx.R1 = Loads.Word(ctx.R13 + 16);
            ctx.R7 = (uint)0x6;
            ctx.R0 = ctx.R1;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020cd8d6u, true);
            goto resume_20CD8D6;
            resume_20CD8BC: ;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020cd8a0u, 2, true) + CPUTiming.FetchCycles(0x020cd8c0u, 6, true);
            Recomp.NoteBlock(ctx, 0x020cd8bcu);
            if (Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020cd8bcu);
            ctx.R3 = ctx.R0;
            {
                uint _tmp_0 = ctx.R7;
                uint _tmp_1 = ctx.R3;
                uint _res = _tmp_0 * _tmp_1;
                ctx.R3 = _res;
            }
            ctx.R2 = ctx.R13 + 224u;
            ctx.R3 = ctx.R2 + ctx.R3;
            ctx.R2 = Loads.Halfword(ctx.R3 + 4u);
            ctx.R1 = 0u;
            {
                // Type 7 here. A match in this handler sets none of the call arguments itself, and
                // the block at 0x020CDA2E sets all of them.
                uint _res = ctx.R2 - 7u;
                ctx.Z = _res == 0u;
            }
            if (!ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020cd8d4u, true);
            } else {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020cd8c0u, 3, true);
                ctx.R2 = Loads.Halfword(ctx.R3 + 6u);
                ctx.Z = ctx.R2 == 0u;
                if (ctx.Z) {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020cd8d4u, true);
                } else {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020cd8c0u, 1, true);
                    ctx.R1 = 1u;
                }
            }
            resume_20CD8D4: ;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020cd8c0u, 1, true);
            ctx.R0 = ctx.R0 + 1u;
            resume_20CD8D6: ;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020cd8c0u, 2, true);
            {
                uint _tmp_0 = ctx.R0;
                uint _tmp_1 = (uint)0x5;
                uint _res = _tmp_0 - _tmp_1;
                ctx.N = (int)_res < 0;
                ctx.V = (int)((_tmp_0 ^ _tmp_1) & (_tmp_0 ^ _res)) < 0;
            }
            if (ctx.N == ctx.V) {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020cd8deu, true);
            } else {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020cd8c0u, 2, true);
                ctx.Z = ctx.R1 == 0u;
                if (ctx.Z) {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020cd8bcu, true);
                    goto resume_20CD8BC;
                }
            }
            resume_20CD8DE: ;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020cd8c0u, 1, true) + CPUTiming.FetchCycles(0x020cd8e0u, 1, true);
            // No match goes to the common exit at 0x020CD976, which the handlers at 0x020CD8E4 and
            // 0x020CD93A also use.
            ctx.Z = ctx.R1 == 0u;
            if (ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020cd976u, true);
                goto resume_20CD976;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020cd8e0u, 1, true);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020cda2eu, true);
            goto resume_20CDA2E;
            // Type 6 with a non-zero +6. A match places entity 11 with R1 = 0x5D and R6+0xA30; no
            // match places nothing.
            resume_20CD8E4: ;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020cd8e0u, 4, true);
            ctx.R1 = Loads.Word(ctx.R13 + 16);
            ctx.R7 = (uint)0x6;
            ctx.R0 = ctx.R1;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020cd906u, true);
            goto resume_20CD906;
            resume_20CD8EC: ;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020cd8e0u, 8, true);
            Recomp.NoteBlock(ctx, 0x020cd8ecu);
            if (Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020cd8ecu);
            ctx.R3 = ctx.R0;
            {
                uint _tmp_0 = ctx.R7;
                uint _tmp_1 = ctx.R3;
                uint _res = _tmp_0 * _tmp_1;
                ctx.R3 = _res;
            }
            ctx.R2 = ctx.R13 + 224u;
            ctx.R3 = ctx.R2 + ctx.R3;
            ctx.R2 = Loads.Halfword(ctx.R3 + 4u);
            ctx.R1 = 0u;
            {
                // Type 6, the same test as in the handler at 0x020CDA08. The two handlers differ
                // only in what they place.
                uint _res = ctx.R2 - 6u;
                ctx.Z = _res == 0u;
            }
            if (!ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020cd904u, true);
            } else {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020cd8e0u, 2, true) + CPUTiming.FetchCycles(0x020cd900u, 1, true);
                ctx.R2 = Loads.Halfword(ctx.R3 + 6u);
                ctx.Z = ctx.R2 == 0u;
                if (ctx.Z) {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020cd904u, true);
                } else {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020cd900u, 1, true);
                    ctx.R1 = 1u;
                }
            }
            resume_20CD904: ;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020cd900u, 1, true);
            ctx.R0 = ctx.R0 + 1u;
            resume_20CD906: ;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020cd900u, 2, true);
            {
                uint _tmp_0 = ctx.R0;
                uint _tmp_1 = (uint)0x5;
                uint _res = _tmp_0 - _tmp_1;
                ctx.N = (int)_res < 0;
                ctx.V = (int)((_tmp_0 ^ _tmp_1) & (_tmp_0 ^ _res)) < 0;
            }
            if (ctx.N == ctx.V) {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020cd90eu, true);
            } else {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020cd900u, 2, true);
                ctx.Z = ctx.R1 == 0u;
                if (ctx.Z) {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020cd8ecu, true);
                    goto resume_20CD8EC;
                }
            }
            resume_20CD90E: ;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020cd900u, 2, true);
            ctx.Z = ctx.R1 == 0u;
            if (ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020cd976u, true);
                goto resume_20CD976;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020cd900u, 7, true) + CPUTiming.FetchCycles(0x020cd920u, 11, true);
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 228u;
            ctx.R1 = Loads.Halfword(ctx.R0 + 0);
            ctx.R0 = (uint)0x2u;
            // 2 << 10 = 0x800 is entity 11's bit. Its entry at R4+72 follows, with R6+0xA30, the
            // same data address the type-3 match uses for entity 10.
            ctx.R0 = ctx.R0 << 10;
            ctx.R1 = ctx.R1 | ctx.R0;
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 228u;
            Memory.Write16(ctx.R0 + 0u, (ushort)ctx.R1);
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 + 72u;
            Memory.Write32(ctx.R13 + 0, ctx.R0);
            ctx.R0 = (uint)0xa3;
            ctx.R0 = ctx.R0 << 4;
            ctx.R0 = ctx.R6 + ctx.R0;
            Memory.Write32(ctx.R13 + 4, ctx.R0);
            {
                uint _tmp_0 = ctx.R5;
                uint _tmp_1 = 0x0u;
                uint _res = _tmp_0 + _tmp_1;
                ctx.C = _res < _tmp_0;
                ctx.V = (int)((_tmp_0 ^ _res) & (_tmp_1 ^ _res)) < 0;
                ctx.R0 = _res;
            }
            ctx.R1 = (uint)0x5d;
            // Shared tail for entity 11, reached from 0x020CD7E0 and from the type-6 match above.
            // Only R2 = 11 is set here before the common call.
            resume_20CD936: ;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020cd920u, 2, true);
            {
                uint _tmp_0 = (uint)0xb;
                ctx.N = (int)_tmp_0 < 0;
                ctx.Z = _tmp_0 == 0u;
                ctx.R2 = _tmp_0;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020cda76u, true);
            goto resume_20CDA76;
            // Type 9 with +6 in 1..2. R7 records type 9 with a non-zero +6, and R1 is set only if
            // that value is also below 3. R7 is scratch here, which is why the stride is reloaded
            // into R2 on each pass.
            resume_20CD93A: ;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020cd920u, 3, true);
            // The index and flag are seeded from sp+16 as in the other handlers, but R7 is not set
            // to the stride here.
            ctx.R1 = Loads.Word(ctx.R13 + 16);
            ctx.R0 = ctx.R1;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020cd96au, true);
            goto resume_20CD96A;
            resume_20CD940: ;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020cd940u, 10, true);
            Recomp.NoteBlock(ctx, 0x020cd940u);
            if (Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020cd940u);
            ctx.R2 = (uint)0x6;
            ctx.R3 = ctx.R0;
            {
                uint _tmp_0 = ctx.R2;
                uint _tmp_1 = ctx.R3;
                uint _res = _tmp_0 * _tmp_1;
                ctx.R3 = _res;
            }
            ctx.R2 = ctx.R13 + 224u;
            ctx.R2 = ctx.R2 + ctx.R3;
            ctx.R3 = Loads.Halfword(ctx.R2 + 4u);
            // Both flags are cleared on each pass. R7 = 1 alone does not end the scan.
            ctx.R1 = 0u;
            ctx.R7 = 0u;
            {
                uint _res = ctx.R3 - 9u;
                ctx.Z = _res == 0u;
            }
            if (!ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020cd95cu, true);
            } else {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020cd940u, 3, true);
                ctx.R3 = Loads.Halfword(ctx.R2 + 6u);
                ctx.Z = ctx.R3 == 0u;
                if (ctx.Z) {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020cd95cu, true);
                } else {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020cd940u, 1, true);
                    ctx.R7 = 1u;
                }
            }
            resume_20CD95C: ;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020cd940u, 2, true);
            ctx.Z = ctx.R7 == 0u;
            if (ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020cd968u, true);
            } else {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020cd960u, 3, true);
                // The +6 halfword is read again from the same entry. For example, +6 = 2 gives R1
                // = 1, while +6 = 3 leaves R1 at 0 and the scan continues.
                ctx.R2 = Loads.Halfword(ctx.R2 + 6u);
                // Unsigned compare, so +6 values of 3 and above do not match.
                ctx.C = ctx.R2 >= 3u;
                if (ctx.C) {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020cd968u, true);
                } else {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020cd960u, 1, true);
                    ctx.R1 = 1u;
                }
            }
            resume_20CD968: ;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020cd960u, 1, true);
            ctx.R0 = ctx.R0 + 1u;
            resume_20CD96A: ;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020cd960u, 2, true);
            {
                uint _tmp_0 = ctx.R0;
                uint _tmp_1 = (uint)0x5;
                uint _res = _tmp_0 - _tmp_1;
                ctx.N = (int)_res < 0;
                ctx.V = (int)((_tmp_0 ^ _tmp_1) & (_tmp_0 ^ _res)) < 0;
            }
            if (ctx.N == ctx.V) {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020cd972u, true);
            } else {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020cd960u, 2, true);
                ctx.Z = ctx.R1 == 0u;
                if (ctx.Z) {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020cd940u, true);
                    goto resume_20CD940;
                }
            }
            resume_20CD972: ;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020cd960u, 2, true);
            // A match goes to 0x020CD978 to place entity 10. Otherwise control falls to the common
            // exit at 0x020CD976.
            ctx.Z = ctx.R1 == 0u;
            if (!ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020cd978u, true);
                goto resume_20CD978;
            }
            resume_20CD976: ;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020cd960u, 1, true);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020cda7cu, true);
            goto resume_20CDA7C;
            // Entity 10 (bit 0x400, entry at R4+66) with R1 = 0x5E and R6+0xA4C.
            resume_20CD978: ;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020cd960u, 4, true) + CPUTiming.FetchCycles(0x020cd980u, 13, true);
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 228u;
            ctx.R1 = Loads.Halfword(ctx.R0 + 0);
            ctx.R0 = (uint)0x1u;
            // 1 << 10 = 0x400, the bit for entity 10, whose entry is at R4+66.
            ctx.R0 = ctx.R0 << 10;
            ctx.R1 = ctx.R1 | ctx.R0;
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 228u;
            Memory.Write16(ctx.R0 + 0u, (ushort)ctx.R1);
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 + 66u;
            Memory.Write32(ctx.R13 + 0, ctx.R0);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020cdb90u);
            // 0xA4C comes from the constant at 0x020CDB90. The data addresses for entity 10 differ
            // by path: 0xA30, 0x988 and 0xA4C.
            ctx.R0 = 0xa4cu;
            ctx.R1 = (uint)0x5e;
            ctx.R0 = ctx.R6 + ctx.R0;
            Memory.Write32(ctx.R13 + 4, ctx.R0);
            {
                uint _tmp_0 = ctx.R5;
                uint _tmp_1 = 0x0u;
                uint _res = _tmp_0 + _tmp_1;
                ctx.C = _res < _tmp_0;
                ctx.V = (int)((_tmp_0 ^ _res) & (_tmp_1 ^ _res)) < 0;
                ctx.R0 = _res;
            }
            // Shared tail for entity 10: R2 = 10 is set, then the common call at 0x020CDA76
            // follows.
            resume_20CD99A: ;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020cd980u, 2, true);
            {
                uint _tmp_0 = (uint)0xa;
                ctx.N = (int)_tmp_0 < 0;
                ctx.Z = _tmp_0 == 0u;
                ctx.R2 = _tmp_0;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020cda76u, true);
            goto resume_20CDA76;
            // Type 5 with +6 exactly 1.
            resume_20CD99E: ;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020cd980u, 1, true) + CPUTiming.FetchCycles(0x020cd9a0u, 3, true);
            ctx.R1 = Loads.Word(ctx.R13 + 16);
            ctx.R7 = (uint)0x6;
            ctx.R0 = ctx.R1;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020cd9c0u, true);
            goto resume_20CD9C0;
            resume_20CD9A6: ;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020cd9a0u, 8, true);
            Recomp.NoteBlock(ctx, 0x020cd9a6u);
            if (Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020cd9a6u);
            ctx.R3 = ctx.R0;
            {
                uint _tmp_0 = ctx.R7;
                uint _tmp_1 = ctx.R3;
                uint _res = _tmp_0 * _tmp_1;
                ctx.R3 = _res;
            }
            ctx.R2 = ctx.R13 + 224u;
            ctx.R3 = ctx.R2 + ctx.R3;
            ctx.R2 = Loads.Halfword(ctx.R3 + 4u);
            ctx.R1 = 0u;
            {
                uint _res = ctx.R2 - 5u;
                ctx.Z = _res == 0u;
            }
            if (!ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020cd9beu, true);
            } else {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020cd9a0u, 3, true);
                // Here the +6 value must be exactly 1. Both 0 and 2 leave R1 at 0.
                ctx.R2 = Loads.Halfword(ctx.R3 + 6u);
                {
                    uint _res = ctx.R2 - 1u;
                    ctx.Z = _res == 0u;
                }
                if (!ctx.Z) {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020cd9beu, true);
                } else {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020cd9a0u, 1, true);
                    ctx.R1 = 1u;
                }
            }
            resume_20CD9BE: ;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020cd9a0u, 1, true);
            ctx.R0 = ctx.R0 + 1u;
            resume_20CD9C0: ;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020cd9c0u, 2, true);
            {
                uint _tmp_0 = ctx.R0;
                uint _tmp_1 = (uint)0x5;
                uint _res = _tmp_0 - _tmp_1;
                ctx.N = (int)_res < 0;
                ctx.V = (int)((_tmp_0 ^ _tmp_1) & (_tmp_0 ^ _res)) < 0;
            }
            if (ctx.N == ctx.V) {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020cd9c8u, true);
            } else {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020cd9c0u, 2, true);
                ctx.Z = ctx.R1 == 0u;
                if (ctx.Z) {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020cd9a6u, true);
                    goto resume_20CD9A6;
                }
            }
            resume_20CD9C8: ;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020cd9c0u, 2, true);
            // No match goes straight to the entity loop without placing anything.
            ctx.Z = ctx.R1 == 0u;
            if (ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020cda7cu, true);
                goto resume_20CDA7C;
            }
            // Entity 11 with R1 = 0x5F and R6+0xA68. This branch calls FUN_020CD35C itself so that
            // afterwards it can set 0x800 in the sp+16 mask. R7 carries 0x800 across the call
            // because R4-R7 are callee-saved, as this routine's own push shows.
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020cd9c0u, 10, true) + CPUTiming.FetchCycles(0x020cd9e0u, 12, true);
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 228u;
            ctx.R0 = Loads.Halfword(ctx.R0 + 0);
            // R7 = 0x800 is both the bit ORed into R5+228 here and the bit ORed into sp+16 after
            // the call.
            ctx.R7 = (uint)0x2u;
            ctx.R7 = ctx.R7 << 10;
            ctx.R1 = ctx.R0;
            ctx.R0 = ctx.R5;
            ctx.R1 = ctx.R1 | ctx.R7;
            ctx.R0 = ctx.R0 + 228u;
            Memory.Write16(ctx.R0 + 0u, (ushort)ctx.R1);
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 + 72u;
            Memory.Write32(ctx.R13 + 0, ctx.R0);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020cdb94u);
            // 0xA68 comes from the constant at 0x020CDB94 and is added to R6 for sp+4.
            ctx.R0 = 0xa68u;
            // The fourth argument is the saved R1, as on the shared tail at 0x020CDA76.
            ctx.R3 = Loads.Word(ctx.R13 + 8);
            ctx.R0 = ctx.R6 + ctx.R0;
            Memory.Write32(ctx.R13 + 4, ctx.R0);
            {
                uint _tmp_0 = ctx.R5;
                uint _tmp_1 = 0x0u;
                uint _res = _tmp_0 + _tmp_1;
                ctx.C = _res < _tmp_0;
                ctx.V = (int)((_tmp_0 ^ _res) & (_tmp_1 ^ _res)) < 0;
                ctx.R0 = _res;
            }
            ctx.R1 = (uint)0x5f;
            {
                // R2 = 11 is set directly, since this path does not go through the shared tail at
                // 0x020CD936.
                uint _tmp_0 = (uint)0xb;
                ctx.N = (int)_tmp_0 < 0;
                ctx.Z = _tmp_0 == 0u;
                ctx.R2 = _tmp_0;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020cd35cu, true);
            ctx.R14 = 0x020cd9f9u;
            Recomp.PushActiveCall(0x020cd9f8u);
            Funcs.FUN_020CD35C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020cd9f8u)) return;
            resume_20CD9F8: ;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020cd9e0u, 4, true);
            // 0x800 = 1 << 11, the bit the entity loop tests for an entry of type 11.
            ctx.R0 = Loads.Word(ctx.R13 + 16);
            ctx.R0 = ctx.R0 | ctx.R7;
            Memory.Write32(ctx.R13 + 16, ctx.R0);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020cda7cu, true);
            goto resume_20CDA7C;
            // Type 6 with a non-zero +6, the same test as at 0x020CD8E4 but with a different
            // outcome: a match places entity 8, and no match places nothing.
            resume_20CDA00: ;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020cda00u, 4, true);
            ctx.R1 = Loads.Word(ctx.R13 + 16);
            ctx.R7 = (uint)0x6;
            ctx.R0 = ctx.R1;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020cda22u, true);
            goto resume_20CDA22;
            resume_20CDA08: ;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020cda00u, 8, true);
            Recomp.NoteBlock(ctx, 0x020cda08u);
            if (Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020cda08u);
            ctx.R3 = ctx.R0;
            {
                uint _tmp_0 = ctx.R7;
                uint _tmp_1 = ctx.R3;
                uint _res = _tmp_0 * _tmp_1;
                ctx.R3 = _res;
            }
            ctx.R2 = ctx.R13 + 224u;
            ctx.R3 = ctx.R2 + ctx.R3;
            ctx.R2 = Loads.Halfword(ctx.R3 + 4u);
            ctx.R1 = 0u;
            {
                uint _res = ctx.R2 - 6u;
                ctx.Z = _res == 0u;
            }
            if (!ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020cda20u, true);
            } else {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020cda00u, 3, true);
                ctx.R2 = Loads.Halfword(ctx.R3 + 6u);
                ctx.Z = ctx.R2 == 0u;
                if (ctx.Z) {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020cda20u, true);
                } else {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020cda00u, 1, true);
                    ctx.R1 = 1u;
                }
            }
            resume_20CDA20: ;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020cda20u, 1, true);
            ctx.R0 = ctx.R0 + 1u;
            resume_20CDA22: ;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020cda20u, 2, true);
            {
                uint _tmp_0 = ctx.R0;
                uint _tmp_1 = (uint)0x5;
                uint _res = _tmp_0 - _tmp_1;
                ctx.N = (int)_res < 0;
                ctx.V = (int)((_tmp_0 ^ _tmp_1) & (_tmp_0 ^ _res)) < 0;
            }
            if (ctx.N == ctx.V) {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020cda2au, true);
            } else {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020cda20u, 2, true);
                ctx.Z = ctx.R1 == 0u;
                if (ctx.Z) {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020cda08u, true);
                    goto resume_20CDA08;
                }
            }
            resume_20CDA2A: ;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020cda20u, 2, true);
            // A match falls into 0x020CDA2E, the same block the type-7 handler reaches by a jump.
            ctx.Z = ctx.R1 == 0u;
            if (ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020cda7cu, true);
                goto resume_20CDA7C;
            }
            // Entity 8: bit 0x100, entry at R4+54 = R4 + 6 + 6*8, R1 = 0x56, R6+0x96C, R2 = 8.
            resume_20CDA2E: ;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020cda20u, 9, true) + CPUTiming.FetchCycles(0x020cda40u, 10, true);
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 228u;
            ctx.R1 = Loads.Halfword(ctx.R0 + 0);
            ctx.R0 = (uint)0x1u;
            ctx.R0 = ctx.R0 << 8;
            ctx.R1 = ctx.R1 | ctx.R0;
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 228u;
            Memory.Write16(ctx.R0 + 0u, (ushort)ctx.R1);
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 + 54u;
            Memory.Write32(ctx.R13 + 0, ctx.R0);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020cdb98u);
            // The same 0x96C offset as for entity 11 at 0x020CD7E0, but charged at a different
            // constant address, 0x020CDB98.
            ctx.R0 = 0x96cu;
            ctx.R1 = (uint)0x56;
            ctx.R0 = ctx.R6 + ctx.R0;
            Memory.Write32(ctx.R13 + 4, ctx.R0);
            {
                uint _tmp_0 = ctx.R5;
                uint _tmp_1 = 0x0u;
                uint _res = _tmp_0 + _tmp_1;
                ctx.C = _res < _tmp_0;
                ctx.V = (int)((_tmp_0 ^ _res) & (_tmp_1 ^ _res)) < 0;
                ctx.R0 = _res;
            }
            {
                uint _tmp_0 = (uint)0x8;
                ctx.N = (int)_tmp_0 < 0;
                ctx.Z = _tmp_0 == 0u;
                ctx.R2 = _tmp_0;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020cda76u, true);
            goto resume_20CDA76;
            // Reached without any scan: entity 2, bit 0x4, entry at R4+18 = R4 + 6 + 6*2, R1 =
            // 0x5B, R6+0x9F8.
            resume_20CDA54: ;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020cda40u, 6, true) + CPUTiming.FetchCycles(0x020cda60u, 11, true);
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 228u;
            ctx.R1 = Loads.Halfword(ctx.R0 + 0);
            ctx.R0 = (uint)0x4u;
            // R2 = 2 is set before the bit is written. Nothing in between writes R2, so it reaches
            // the call unchanged.
            ctx.R2 = (uint)0x2u;
            ctx.R1 = ctx.R1 | ctx.R0;
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 228u;
            Memory.Write16(ctx.R0 + 0u, (ushort)ctx.R1);
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 + 18u;
            Memory.Write32(ctx.R13 + 0, ctx.R0);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020cdb9cu);
            // 0x9F8 comes from the constant at 0x020CDB9C.
            ctx.R0 = 0x9f8u;
            ctx.R1 = (uint)0x5b;
            ctx.R0 = ctx.R6 + ctx.R0;
            Memory.Write32(ctx.R13 + 4, ctx.R0);
            {
                // This flagged move sets all four flags, unlike the handlers' moves that leave N
                // and Z alone. No flag is read before the call.
                uint _tmp_0 = ctx.R5;
                uint _tmp_1 = 0x0u;
                uint _res = _tmp_0 + _tmp_1;
                ctx.N = (int)_res < 0;
                ctx.Z = _res == 0u;
                ctx.C = _res < _tmp_0;
                ctx.V = (int)((_tmp_0 ^ _res) & (_tmp_1 ^ _res)) < 0;
                ctx.R0 = _res;
            }
            // Shared call for the selector handlers: R0 = R5, R1 as set, the entity index in R2,
            // and the saved R1 in R3. The words at sp+0 (the entity's 6-byte entry) and sp+4 (an
            // address in the loaded data) sit where a fifth and sixth argument go under the ARM
            // calling convention. In every handler, the bit set in R5+228 is 1 << R2.
            resume_20CDA76: ;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020cda60u, 3, true);
            // R3 is filled last, after R0 to R2 and the two stack words are in place.
            ctx.R3 = Loads.Word(ctx.R13 + 8);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020cd35cu, true);
            ctx.R14 = 0x020cda7du;
            Recomp.PushActiveCall(0x020cda7cu);
            Funcs.FUN_020CD35C(ctx);
            Recomp.PopActiveCall();
            // The return point of the shared call is the entity loop head, 0x020CDA7C. A resumed
            // entry there runs the loop set-up again from sp+16 and the stack.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020cda7cu)) return;
            // Entity loop setup. sp+36 = R5+228, and sp+32 = R4+6, the entry of entity 0. 0xDA <<
            // 2 = 0x368, so the saved offsets are 0x2DC, the array base (at sp+68, sp+72 and
            // sp+52), and 0x314, 0x318 and 0x31C, the +0x38, +0x3C and +0x40 fields of array
            // record 0 (at sp+64, sp+60 and sp+56). sp+24 is the loop index i, 0..4.
            resume_20CDA7C: ;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020cda60u, 2, true) + CPUTiming.FetchCycles(0x020cda80u, 16, true) + CPUTiming.FetchCycles(0x020cdaa0u, 16, true) + CPUTiming.FetchCycles(0x020cdac0u, 4, true);
            // The index starts at 0 and lives on the stack because R0 to R3 do not survive the
            // calls in the loop body.
            ctx.R0 = (uint)0x0;
            Memory.Write32(ctx.R13 + 24, ctx.R0);
            ctx.R0 = ctx.R5;
            // sp+36 is written twice. Only the second value, R5+228, is read later.
            Memory.Write32(ctx.R13 + 36, ctx.R0);
            ctx.R0 = ctx.R0 + 228u;
            Memory.Write32(ctx.R13 + 36, ctx.R0);
            ctx.R0 = ctx.R4 + 6u;
            Memory.Write32(ctx.R13 + 32, ctx.R0);
            ctx.R0 = (uint)0xda;
            ctx.R0 = ctx.R0 << 2;
            // Each of the six offset slots is first written with 0x368 and then with the derived
            // value. Only the final values are read.
            Memory.Write32(ctx.R13 + 68, ctx.R0);
            ctx.R0 = ctx.R0 - 140u;
            Memory.Write32(ctx.R13 + 68, ctx.R0);
            ctx.R0 = (uint)0xda;
            ctx.R0 = ctx.R0 << 2;
            Memory.Write32(ctx.R13 + 64, ctx.R0);
            ctx.R0 = ctx.R0 - 84u;
            Memory.Write32(ctx.R13 + 64, ctx.R0);
            ctx.R0 = (uint)0xda;
            ctx.R0 = ctx.R0 << 2;
            Memory.Write32(ctx.R13 + 60, ctx.R0);
            ctx.R0 = ctx.R0 - 80u;
            Memory.Write32(ctx.R13 + 60, ctx.R0);
            ctx.R0 = (uint)0xda;
            ctx.R0 = ctx.R0 << 2;
            Memory.Write32(ctx.R13 + 56, ctx.R0);
            ctx.R0 = ctx.R0 - 76u;
            Memory.Write32(ctx.R13 + 56, ctx.R0);
            ctx.R0 = (uint)0xda;
            ctx.R0 = ctx.R0 << 2;
            Memory.Write32(ctx.R13 + 72, ctx.R0);
            ctx.R0 = ctx.R0 - 140u;
            Memory.Write32(ctx.R13 + 72, ctx.R0);
            ctx.R0 = (uint)0xda;
            ctx.R0 = ctx.R0 << 2;
            Memory.Write32(ctx.R13 + 52, ctx.R0);
            ctx.R0 = ctx.R0 - 140u;
            Memory.Write32(ctx.R13 + 52, ctx.R0);
            // One pass per table entry i at sp+224 + 6i. A zero type or a zero +6 halfword skips
            // the entry.
            resume_20CDAC8: ;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020cdac0u, 9, true);
            Recomp.NoteBlock(ctx, 0x020cdac8u);
            if (Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020cdac8u);
            ctx.R1 = Loads.Word(ctx.R13 + 24);
            ctx.R0 = (uint)0x6;
            ctx.R2 = ctx.R1;
            {
                uint _tmp_0 = ctx.R0;
                uint _tmp_1 = ctx.R2;
                uint _res = _tmp_0 * _tmp_1;
                ctx.R2 = _res;
            }
            ctx.R0 = ctx.R13 + 224u;
            // R7 = sp+224 + 6i, the current entry. Its +6 and +8 halfwords are read through R7
            // later in the pass, before R7 is reused for the record number.
            ctx.R7 = ctx.R0 + ctx.R2;
            // A type of 0 ends the pass at once.
            ctx.R0 = Loads.Halfword(ctx.R7 + 4u);
            {
                uint _tmp_0 = ctx.R0;
                uint _tmp_1 = 0x0u;
                uint _res = _tmp_0 - _tmp_1;
                ctx.Z = _res == 0u;
                ctx.C = _tmp_0 >= _tmp_1;
            }
            if (ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020cdb12u, true);
                goto resume_20CDB12;
            }
            NTRModern.ARM9.Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x020cdac0u, 3, true) + CPUTiming.FetchCycles(0x020cdae0u, 4, true);
            ctx.R3 = (uint)0x1;
            // Only the low byte of the type selects the shift, as in an ARM register shift. A type
            // of 32 or more gives a zero mask bit.
            ctx.R3 = Shifter.LSL(ctx.R3, ctx.R0 & 0xFFu);
            // R2 becomes 1 when the sp+16 mask has the bit for this type. Only with R2 = 1,
            // selector 7 and type 5 is the type replaced by 8.
            ctx.R2 = Loads.Word(ctx.R13 + 16);
            // R1 = selector, needed only for the type-replacement test below.
            ctx.R1 = ctx.R13 + 256u;
            ctx.R1 = Memory.Read8(ctx.R1 + 18u);
            {
                uint _res = ctx.R2 & ctx.R3;
                ctx.Z = _res == 0u;
            }
            if (ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020cdaecu, true);
            } else {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020cdae0u, 2, true);
                ctx.R2 = 1u;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020cdaeeu, true);
                goto resume_20CDAEE;
            }
            resume_20CDAEC: ;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020cdae0u, 1, true);
            ctx.R2 = 0u;
            resume_20CDAEE: ;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020cdae0u, 2, true);
            ctx.Z = ctx.R2 == 0u;
            if (ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020cdafcu, true);
            } else {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020cdae0u, 2, true);
                {
                    // For example, with bit 0x20 (type 5) set in sp+16, selector 7 and type 5, R0
                    // becomes 8, so k below comes out as 7.
                    uint _res = ctx.R1 - 7u;
                    ctx.Z = _res == 0u;
                }
                if (!ctx.Z) {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020cdafcu, true);
                } else {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020cdae0u, 2, true);
                    {
                        uint _res = ctx.R0 - 5u;
                        ctx.Z = _res == 0u;
                    }
                    if (!ctx.Z) {
                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020cdafcu, true);
                    } else {
                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020cdae0u, 1, true);
                        ctx.R0 = 8u;
                    }
                }
            }
            resume_20CDAFC: ;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020cdae0u, 2, true) + CPUTiming.FetchCycles(0x020cdb00u, 9, true);
            // Entity index k = (type - 1) truncated to 16 bits. For example, type 1 gives k = 0
            // and type 8 gives k = 7. Type 0 never gets here, because it skipped at 0x020CDB12.
            ctx.R0 = ctx.R0 - 1u;
            ctx.R0 = ctx.R0 << 16;
            ctx.R4 = ctx.R0 >> 16;
            ctx.R0 = (uint)0x6;
            ctx.R1 = ctx.R4;
            {
                uint _tmp_0 = ctx.R0;
                uint _tmp_1 = ctx.R1;
                uint _res = _tmp_0 * _tmp_1;
                ctx.R1 = _res;
            }
            // R3 = R4 + 6 + 6k, the 6-byte entry of entity k. For example, k = 7 gives block+0x44.
            ctx.R0 = Loads.Word(ctx.R13 + 32);
            // R2 = the entry's +6 halfword. It decides whether the entry is skipped and, later,
            // how the record number is found.
            ctx.R2 = Loads.Halfword(ctx.R7 + 6u);
            ctx.R3 = ctx.R0 + ctx.R1;
            {
                uint _tmp_0 = ctx.R2;
                uint _tmp_1 = 0x0u;
                uint _res = _tmp_0 - _tmp_1;
                ctx.Z = _res == 0u;
                ctx.C = _tmp_0 >= _tmp_1;
            }
            if (!ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020cdb14u, true);
                goto resume_20CDB14;
            }
            resume_20CDB12: ;
            // A skipped entry only advances the index. No slot, bit or record is touched for it.
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020cdb00u, 1, true);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020cdc60u, true);
            goto resume_20CDC60;
            resume_20CDB14: ;
            // Marks entity k in the halfword at R5+228. The bit is cut to 16 bits, so a k above 15
            // sets nothing. This halfword also holds the bit set by the selector handler above,
            // and the two can name the same bit.
            NTRModern.ARM9.Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x020cdb00u, 6, true) + CPUTiming.FetchCycles(0x020cdb20u, 16, true) + CPUTiming.FetchCycles(0x020cdb40u, 5, true);
            // For example, k = 3 sets 0x8, while k = 16 gives 0x10000, which the 16-bit cut turns
            // into 0.
            ctx.R0 = Loads.Word(ctx.R13 + 36);
            ctx.R1 = Loads.Halfword(ctx.R0 + 0);
            ctx.R0 = (uint)0x1;
            ctx.R0 = Shifter.LSL(ctx.R0, ctx.R4 & 0xFFu);
            ctx.R0 = ctx.R0 << 16;
            ctx.R0 = ctx.R0 >> 16;
            ctx.R1 = ctx.R1 | ctx.R0;
            ctx.R0 = Loads.Word(ctx.R13 + 36);
            Memory.Write16(ctx.R0 + 0u, (ushort)ctx.R1);
            // Each entity has a 12-byte slot at R5 + 12k. Halfwords +32, +34 and +36 take the
            // entry's three values unscaled, and word +28 gets the start of the record chosen
            // below.
            ctx.R0 = (uint)0xc;
            {
                uint _tmp_0 = ctx.R4;
                uint _tmp_1 = ctx.R0;
                uint _res = _tmp_0 * _tmp_1;
                ctx.R0 = _res;
            }
            // For example, k = 2 gives R5+24, so the halfwords go to R5+56, +58 and +60 and the
            // record address to R5+52.
            ctx.R0 = ctx.R5 + ctx.R0;
            // The slot address is kept at sp+12 because it is needed again at 0x020CDC5C, after
            // the calls on the record path.
            Memory.Write32(ctx.R13 + 12, ctx.R0);
            ctx.R0 = (uint)0x0u;
            // Offset 0 of the entity entry is read signed and stored as a halfword, so its 16-bit
            // value is copied as is.
            ctx.R1 = Loads.SignedHalfword(ctx.R3 + ctx.R0);
            ctx.R0 = Loads.Word(ctx.R13 + 12);
            Memory.Write16(ctx.R0 + 32u, (ushort)ctx.R1);
            ctx.R0 = (uint)0x2u;
            ctx.R1 = Loads.SignedHalfword(ctx.R3 + ctx.R0);
            ctx.R0 = Loads.Word(ctx.R13 + 12);
            Memory.Write16(ctx.R0 + 34u, (ushort)ctx.R1);
            ctx.R0 = (uint)0x4u;
            ctx.R1 = Loads.SignedHalfword(ctx.R3 + ctx.R0);
            ctx.R0 = Loads.Word(ctx.R13 + 12);
            {
                // The compare of the +6 value with 4 comes before the last store. A halfword store
                // leaves the flags as they are, so the branch below still sees this result.
                uint _tmp_0 = ctx.R2;
                uint _tmp_1 = (uint)0x4;
                uint _res = _tmp_0 - _tmp_1;
                ctx.N = (int)_res < 0;
                ctx.Z = _res == 0u;
                ctx.C = _tmp_0 >= _tmp_1;
                ctx.V = (int)((_tmp_0 ^ _tmp_1) & (_tmp_0 ^ _res)) < 0;
            }
            Memory.Write16(ctx.R0 + 36u, (ushort)ctx.R1);
            // Unsigned test on the +6 value. Values 1..3 index the byte table at 0x020F96B8
            // directly for an array record number n, and the slot gets block + 0x2DC + n*0x98.
            // Values of 4 and up get n from FUN_0205B094 instead.
            if (ctx.C) {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020cdb5eu, true);
            } else {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020cdb40u, 10, true);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020cdba0u);
                ctx.R0 = 0x02273c1cu;
                ctx.R1 = Loads.Word(ctx.R0 + 0);
                // sp+52 holds 0x2DC, the array base.
                ctx.R0 = Loads.Word(ctx.R13 + 52);
                ctx.R0 = ctx.R1 + ctx.R0;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020cdba4u);
                ctx.R1 = 0x020f96b8u;
                // For example, a +6 value of 2 reads the byte at 0x020F96BA. The byte at
                // 0x020F96B8 itself is not read, because an entry with +6 = 0 was skipped.
                ctx.R2 = Memory.Read8(ctx.R1 + ctx.R2);
                ctx.R1 = (uint)0x98;
                {
                    uint _tmp_0 = ctx.R2;
                    uint _tmp_1 = ctx.R1;
                    // R1 = n * 0x98, so the next add gives block + 0x2DC + n*0x98, the record
                    // start stored in the slot.
                    uint _res = _tmp_0 * _tmp_1;
                    ctx.R1 = _res;
                }
                ctx.R1 = ctx.R0 + ctx.R1;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020cdc5cu, true);
                // This path skips FUN_020CD428 and the record set-up and leaves the record as it
                // is.
                goto resume_20CDC5C;
            }
            resume_20CDB5E: ;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020cdb40u, 1, true) + CPUTiming.FetchCycles(0x020cdb60u, 3, true);
            // FUN_0205B094 fills the buffer at sp+76 from the entry's +8 halfword; its byte at
            // sp+91 becomes the record number n.
            ctx.R1 = Loads.Halfword(ctx.R7 + 8u);
            ctx.R0 = ctx.R13 + 76u;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0205b094u, true);
            ctx.R14 = 0x020cdb67u;
            Recomp.PushActiveCall(0x020cdb66u);
            Funcs.FUN_0205B094(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020cdb66u)) return;
            resume_20CDB66: ;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020cdb60u, 6, true);
            ctx.R0 = ctx.R13 + 76u;
            ctx.R1 = Memory.Read8(ctx.R0 + 15u);
            ctx.R0 = ctx.R13 + 256u;
            // The selector decides whether n = 63 is replaced. The compares below send selectors
            // 5, 11, 13 and 15 to a test of n, and every other selector to 0x020CDBC0 with n
            // unchanged.
            ctx.R0 = Memory.Read8(ctx.R0 + 18u);
            {
                uint _tmp_0 = ctx.R0;
                uint _tmp_1 = (uint)0x5;
                uint _res = _tmp_0 - _tmp_1;
                ctx.N = (int)_res < 0;
                ctx.Z = _res == 0u;
                ctx.V = (int)((_tmp_0 ^ _tmp_1) & (_tmp_0 ^ _res)) < 0;
            }
            // A selector above 5 goes on to the upper range tests, 5 itself tests n, and a
            // selector below 5 keeps n. The selector is a byte, so the signed compare gives the
            // same result as an unsigned one.
            if (!ctx.Z && ctx.N == ctx.V) {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020cdb76u, true);
            } else {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020cdb60u, 1, true);
                if (ctx.Z) {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020cdba8u, true);
                    goto resume_20CDBA8;
                }
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020cdb60u, 1, true);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020cdbc0u, true);
                goto resume_20CDBC0;
            }
            resume_20CDB76: ;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020cdb60u, 2, true);
            {
                uint _tmp_0 = ctx.R0;
                uint _tmp_1 = (uint)0xF;
                uint _res = _tmp_0 - _tmp_1;
                ctx.N = (int)_res < 0;
                ctx.Z = _res == 0u;
                ctx.V = (int)((_tmp_0 ^ _tmp_1) & (_tmp_0 ^ _res)) < 0;
            }
            // Selectors above 15 keep n.
            if (!ctx.Z && ctx.N == ctx.V) {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020cdbc0u, true);
                goto resume_20CDBC0;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020cdb60u, 2, true);
            {
                uint _tmp_0 = ctx.R0;
                uint _tmp_1 = (uint)0xB;
                uint _res = _tmp_0 - _tmp_1;
                ctx.N = (int)_res < 0;
                ctx.Z = _res == 0u;
                ctx.V = (int)((_tmp_0 ^ _tmp_1) & (_tmp_0 ^ _res)) < 0;
            }
            // Selectors 6 to 10 keep n, and 11 goes on to test it.
            if (ctx.N != ctx.V) {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020cdbc0u, true);
                goto resume_20CDBC0;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020cdb60u, 1, true);
            if (ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020cdbaeu, true);
                goto resume_20CDBAE;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020cdb80u, 2, true);
            {
                uint _res = ctx.R0 - 13u;
                ctx.Z = _res == 0u;
            }
            if (ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020cdbb4u, true);
                goto resume_20CDBB4;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020cdb80u, 2, true);
            {
                uint _res = ctx.R0 - 15u;
                ctx.Z = _res == 0u;
            }
            if (ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020cdbbau, true);
                goto resume_20CDBBA;
            }
            // Selectors 12 and 14 keep n.
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020cdb80u, 1, true);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020cdbc0u, true);
            goto resume_20CDBC0;
            resume_20CDBA8: ;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020cdba0u, 2, true);
            {
                // For selector 5, n = 63 is changed at 0x020CDBBE to 0x63 = 99, the last array
                // record, at block+0x3DA4. Any other n passes unchanged.
                uint _res = ctx.R1 - 63u;
                ctx.Z = _res == 0u;
            }
            if (!ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020cdbc0u, true);
                goto resume_20CDBC0;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020cdba0u, 1, true);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020cdbbeu, true);
            goto resume_20CDBBE;
            resume_20CDBAE: ;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020cdba0u, 2, true);
            {
                // The same n = 63 test for selector 11. The blocks for 13 and 15 below repeat it,
                // and the four blocks differ only in their address.
                uint _res = ctx.R1 - 63u;
                ctx.Z = _res == 0u;
            }
            if (!ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020cdbc0u, true);
                goto resume_20CDBC0;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020cdba0u, 1, true);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020cdbbeu, true);
            goto resume_20CDBBE;
            resume_20CDBB4: ;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020cdba0u, 2, true);
            {
                uint _res = ctx.R1 - 63u;
                ctx.Z = _res == 0u;
            }
            if (!ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020cdbc0u, true);
                goto resume_20CDBC0;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020cdba0u, 1, true);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020cdbbeu, true);
            goto resume_20CDBBE;
            resume_20CDBBA: ;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020cdba0u, 2, true);
            {
                uint _res = ctx.R1 - 63u;
                ctx.Z = _res == 0u;
            }
            if (!ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020cdbc0u, true);
                goto resume_20CDBC0;
            }
            resume_20CDBBE: ;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020cdba0u, 1, true);
            ctx.R1 = (uint)0x63;
            resume_20CDBC0: ;
            // n is cut to a byte. Array records exist for n = 0..99; the last starts at
            // block+0x3DA4 and ends at 0x3E3C.
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020cdbc0u, 7, true);
            ctx.R0 = ctx.R1 << 24;
            ctx.R7 = ctx.R0 >> 24;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020cdc74u);
            ctx.R0 = 0x02273c1cu;
            {
                // R1 = n and R0 = block are the arguments of FUN_020CD428. R7 keeps n across the
                // call.
                uint _tmp_0 = ctx.R7;
                uint _tmp_1 = 0x0u;
                uint _res = _tmp_0 + _tmp_1;
                ctx.N = (int)_res < 0;
                ctx.Z = _res == 0u;
                ctx.C = _res < _tmp_0;
                ctx.V = (int)((_tmp_0 ^ _res) & (_tmp_1 ^ _res)) < 0;
                ctx.R1 = _res;
            }
            ctx.R0 = Loads.Word(ctx.R0 + 0);
            // A non-zero result from FUN_020CD428(block, n) skips the setup of record n; only the
            // record's address is stored in the slot.
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020cd428u, true);
            ctx.R14 = 0x020cdbcfu;
            Recomp.PushActiveCall(0x020cdbceu);
            Funcs.FUN_020CD428(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020cdbceu)) return;
            resume_20CDBCE: ;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020cdbc0u, 2, true);
            ctx.Z = ctx.R0 == 0u;
            if (!ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020cdc4eu, true);
                goto resume_20CDC4E;
            }
            // Data entry n starts at R6 + n*0x1C. sp+40 holds that address and sp+20 the address 4
            // bytes in.
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020cdbc0u, 7, true) + CPUTiming.FetchCycles(0x020cdbe0u, 4, true);
            ctx.R0 = (uint)0x1c;
            {
                uint _tmp_0 = ctx.R7;
                uint _tmp_1 = ctx.R0;
                uint _res = _tmp_0 * _tmp_1;
                ctx.R0 = _res;
            }
            // For example, n = 2 puts R6+0x38 at sp+40 and R6+0x3C at sp+20.
            ctx.R0 = ctx.R6 + ctx.R0;
            Memory.Write32(ctx.R13 + 40, ctx.R0);
            ctx.R0 = ctx.R0 + 4u;
            Memory.Write32(ctx.R13 + 20, ctx.R0);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020cdc78u);
            // 0x021121AC is passed without being read through, with sp+96 as the destination and n
            // as the third argument.
            ctx.R1 = 0x021121acu;
            // The buffer at sp+96 is written by FUN_0200FBC4 from the address in R1 and n, then
            // passed as the second argument of FUN_020234A0.
            ctx.R0 = ctx.R13 + 96u;
            {
                uint _tmp_0 = ctx.R7;
                uint _tmp_1 = 0x0u;
                uint _res = _tmp_0 + _tmp_1;
                ctx.N = (int)_res < 0;
                ctx.Z = _res == 0u;
                ctx.C = _res < _tmp_0;
                ctx.V = (int)((_tmp_0 ^ _res) & (_tmp_1 ^ _res)) < 0;
                ctx.R2 = _res;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0200fbc4u, true);
            ctx.R14 = 0x020cdbe9u;
            Recomp.PushActiveCall(0x020cdbe8u);
            Funcs.FUN_0200FBC4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020cdbe8u)) return;
            resume_20CDBE8: ;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020cdbe0u, 12, true) + CPUTiming.FetchCycles(0x020cdc00u, 4, true);
            // R4 = n*0x98 survives the calls below; record n's +0x8C field is at block + 0x368 +
            // R4. For example, n = 2 gives R4 = 0x130 and the field at block+0x498.
            ctx.R0 = (uint)0x98;
            ctx.R4 = ctx.R7;
            {
                uint _tmp_0 = ctx.R0;
                uint _tmp_1 = ctx.R4;
                uint _res = _tmp_0 * _tmp_1;
                ctx.R4 = _res;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020cdc74u);
            ctx.R0 = 0x02273c1cu;
            ctx.R1 = (uint)0x1;
            ctx.R0 = Loads.Word(ctx.R0 + 0);
            ctx.R3 = (uint)0x0;
            {
                uint _tmp_0 = ctx.R0;
                uint _tmp_1 = ctx.R4;
                uint _res = _tmp_0 + _tmp_1;
                ctx.V = (int)((_tmp_0 ^ _res) & (_tmp_1 ^ _res)) < 0;
                ctx.R2 = _res;
            }
            ctx.R0 = (uint)0xda;
            {
                uint _tmp_0 = ctx.R0;
                uint _res = _tmp_0 << 2;
                ctx.C = (_tmp_0 & 0x40000000u) != 0u;
                ctx.R0 = _res;
            }
            // Writes 1 to block + n*0x98 + 0x368, record n's +0x8C word. The shift of 0xDA leaves
            // carry clear, because bit 30 of 0xDA is 0. R3 = 0, set above, is still in place as
            // the fourth argument of the call.
            Memory.Write32(ctx.R2 + ctx.R0, ctx.R1);
            // The saved R1 and sp+96 are the first two arguments, with R2 = 1 and R3 = 0.
            ctx.R0 = Loads.Word(ctx.R13 + 8);
            ctx.R1 = ctx.R13 + 96u;
            {
                uint _tmp_0 = (uint)0x1;
                ctx.N = (int)_tmp_0 < 0;
                ctx.Z = _tmp_0 == 0u;
                ctx.R2 = _tmp_0;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020234a0u, true);
            ctx.R14 = 0x020cdc09u;
            Recomp.PushActiveCall(0x020cdc08u);
            Funcs.FUN_020234A0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020cdc08u)) return;
            resume_20CDC08: ;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020cdc00u, 8, true);
            ctx.R1 = ctx.R0;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020cdc74u);
            // The block address is re-read from 0x02273C1C after each call rather than held in a
            // register.
            ctx.R0 = 0x02273c1cu;
            ctx.R2 = Loads.Word(ctx.R0 + 0);
            // sp+68 holds 0x2DC, so R0 = block + 0x2DC + n*0x98, record n's start, is the first
            // argument of FUN_020CD450.
            ctx.R0 = Loads.Word(ctx.R13 + 68);
            ctx.R0 = ctx.R2 + ctx.R0;
            {
                uint _tmp_0 = ctx.R0;
                uint _tmp_1 = ctx.R4;
                uint _res = _tmp_0 + _tmp_1;
                ctx.N = (int)_res < 0;
                ctx.Z = _res == 0u;
                ctx.C = _res < _tmp_0;
                ctx.V = (int)((_tmp_0 ^ _res) & (_tmp_1 ^ _res)) < 0;
                ctx.R0 = _res;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020cd450u, true);
            ctx.R14 = 0x020cdc19u;
            Recomp.PushActiveCall(0x020cdc18u);
            Funcs.FUN_020CD450(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020cdc18u)) return;
            resume_20CDC18: ;
            // Entry n's halfwords at +4, +6 and +8 are scaled by 4096 and written to record n's
            // +0x38, +0x3C and +0x40 fields (the offsets at sp+64, sp+60 and sp+56, plus R4).
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020cdc00u, 4, true) + CPUTiming.FetchCycles(0x020cdc20u, 16, true) + CPUTiming.FetchCycles(0x020cdc40u, 7, true);
            // R1 = R6 + n*0x1C, the start of entry n. Its +4 halfword is loaded signed and scaled
            // by 4096 before the store.
            ctx.R1 = Loads.Word(ctx.R13 + 40);
            ctx.R0 = (uint)0x4u;
            ctx.R0 = Loads.SignedHalfword(ctx.R1 + ctx.R0);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020cdc74u);
            ctx.R1 = 0x02273c1cu;
            ctx.R1 = Loads.Word(ctx.R1 + 0);
            ctx.R0 = ctx.R0 << 12;
            ctx.R2 = ctx.R1 + ctx.R4;
            ctx.R1 = Loads.Word(ctx.R13 + 64);
            Memory.Write32(ctx.R2 + ctx.R1, ctx.R0);
            // From sp+20, which holds entry + 4, offset 2 reaches +6 and offset 4 reaches +8.
            ctx.R1 = Loads.Word(ctx.R13 + 20);
            ctx.R0 = (uint)0x2u;
            ctx.R0 = Loads.SignedHalfword(ctx.R1 + ctx.R0);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020cdc74u);
            ctx.R1 = 0x02273c1cu;
            ctx.R1 = Loads.Word(ctx.R1 + 0);
            ctx.R0 = ctx.R0 << 12;
            ctx.R2 = ctx.R1 + ctx.R4;
            ctx.R1 = Loads.Word(ctx.R13 + 60);
            Memory.Write32(ctx.R2 + ctx.R1, ctx.R0);
            ctx.R1 = Loads.Word(ctx.R13 + 20);
            ctx.R0 = (uint)0x4u;
            ctx.R0 = Loads.SignedHalfword(ctx.R1 + ctx.R0);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020cdc74u);
            ctx.R1 = 0x02273c1cu;
            ctx.R1 = Loads.Word(ctx.R1 + 0);
            ctx.R0 = ctx.R0 << 12;
            ctx.R2 = ctx.R1 + ctx.R4;
            ctx.R1 = Loads.Word(ctx.R13 + 56);
            Memory.Write32(ctx.R2 + ctx.R1, ctx.R0);
            // Both paths leave R1 = block + 0x2DC + n*0x98, the start of record n.
            resume_20CDC4E: ;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020cdc40u, 7, true);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020cdc74u);
            ctx.R0 = 0x02273c1cu;
            // sp+72 holds 0x2DC again. Adding n*0x98 gives record n's start, the same value the
            // table path reaches by its own route.
            ctx.R1 = Loads.Word(ctx.R0 + 0);
            ctx.R0 = Loads.Word(ctx.R13 + 72);
            ctx.R1 = ctx.R1 + ctx.R0;
            ctx.R0 = (uint)0x98;
            {
                uint _tmp_0 = ctx.R7;
                uint _tmp_1 = ctx.R0;
                uint _res = _tmp_0 * _tmp_1;
                ctx.R0 = _res;
            }
            ctx.R1 = ctx.R1 + ctx.R0;
            resume_20CDC5C: ;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020cdc40u, 2, true);
            ctx.R0 = Loads.Word(ctx.R13 + 12);
            // Slot word +28, at R5 + 12k + 28, gets the record start on every path that reaches
            // this point.
            Memory.Write32(ctx.R0 + 28u, ctx.R1);
            // Next entry; five passes in all, for i = 0..4.
            resume_20CDC60: ;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020cdc60u, 5, true);
            ctx.R0 = Loads.Word(ctx.R13 + 24);
            // The index is read from sp+24, incremented and written back before the compare. With
            // i = 4 the new value, 5, ends the loop.
            ctx.R0 = ctx.R0 + 1u;
            Memory.Write32(ctx.R13 + 24, ctx.R0);
            {
                uint _tmp_0 = ctx.R0;
                uint _tmp_1 = (uint)0x5;
                uint _res = _tmp_0 - _tmp_1;
                ctx.N = (int)_res < 0;
                ctx.Z = _res == 0u;
                ctx.C = _tmp_0 >= _tmp_1;
                ctx.V = (int)((_tmp_0 ^ _tmp_1) & (_tmp_0 ^ _res)) < 0;
            }
            if (ctx.N == ctx.V) {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020cdc6cu, true);
            } else {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020cdc60u, 1, true);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020cdac8u, true);
                goto resume_20CDAC8;
            }
            resume_20CDC6C: ;
            NTRModern.ARM9.Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x020cdc60u, 3, true);
            // Frees exactly the 612 bytes reserved at entry; the saved registers are then at sp.
            ctx.R13 = ctx.R13 + 508u;
            ctx.R13 = ctx.R13 + 104u;
            uint _sp_1 = ctx.R13;
            uint _addr_5 = _sp_1;
            // R4-R7 get back the caller's values from the push. The return address goes into a
            // local for the checks below instead of straight into the PC.
            ctx.R4 = Memory.Read32(_addr_5);
            ctx.R5 = Memory.Read32(_addr_5 + 4u);
            ctx.R6 = Memory.Read32(_addr_5 + 8u);
            ctx.R7 = Memory.Read32(_addr_5 + 12u);
            uint _target_1 = Memory.Read32(_addr_5 + 16u);
            NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr_5, 5, false);
            ctx.R13 = _sp_1 + 20u;
            // The jump cost is charged before the target is classified, so it is counted for a
            // normal return and for a jump within the routine alike.
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(_target_1, (_target_1 & 1u) != 0u);
            // Normal return: the popped address matches the one this routine was entered with,
            // Thumb bit ignored on both sides.
            if ((_target_1 & ~1u) == _save) goto return_20CD47C;
            // A popped address that differs from the entry return address is treated as a jump
            // target. When it names a label inside this routine, execution continues there with
            // the frame already released.
            switch (_target_1 & ~1u) {
                // Only block heads are listed. Addresses that are only call return points, such as
                // 0x020CD494 or 0x020CD552, are absent; they fall to the range test below, which
                // throws for them.
                case 0x020CD4A6u: goto resume_20CD4A6;
                case 0x020CD4E0u: goto resume_20CD4E0;
                case 0x020CD4EEu: goto resume_20CD4EE;
                case 0x020CD4FCu: goto resume_20CD4FC;
                case 0x020CD50Au: goto resume_20CD50A;
                case 0x020CD50Eu: goto resume_20CD50E;
                case 0x020CD522u: goto resume_20CD522;
                case 0x020CD752u: goto resume_20CD752;
                case 0x020CD756u: goto resume_20CD756;
                case 0x020CD776u: goto resume_20CD776;
                case 0x020CD7B0u: goto resume_20CD7B0;
                case 0x020CD7B8u: goto resume_20CD7B8;
                case 0x020CD7D0u: goto resume_20CD7D0;
                case 0x020CD7D2u: goto resume_20CD7D2;
                case 0x020CD7DAu: goto resume_20CD7DA;
                case 0x020CD7DEu: goto resume_20CD7DE;
                case 0x020CD7E0u: goto resume_20CD7E0;
                case 0x020CD83Cu: goto resume_20CD83C;
                case 0x020CD844u: goto resume_20CD844;
                case 0x020CD85Cu: goto resume_20CD85C;
                case 0x020CD85Eu: goto resume_20CD85E;
                case 0x020CD866u: goto resume_20CD866;
                case 0x020CD890u: goto resume_20CD890;
                case 0x020CD8B4u: goto resume_20CD8B4;
                case 0x020CD8BCu: goto resume_20CD8BC;
                case 0x020CD8D4u: goto resume_20CD8D4;
                case 0x020CD8D6u: goto resume_20CD8D6;
                case 0x020CD8DEu: goto resume_20CD8DE;
                case 0x020CD8E4u: goto resume_20CD8E4;
                case 0x020CD8ECu: goto resume_20CD8EC;
                case 0x020CD904u: goto resume_20CD904;
                case 0x020CD906u: goto resume_20CD906;
                case 0x020CD90Eu: goto resume_20CD90E;
                case 0x020CD936u: goto resume_20CD936;
                case 0x020CD93Au: goto resume_20CD93A;
                case 0x020CD940u: goto resume_20CD940;
                case 0x020CD95Cu: goto resume_20CD95C;
                case 0x020CD968u: goto resume_20CD968;
                case 0x020CD96Au: goto resume_20CD96A;
                case 0x020CD972u: goto resume_20CD972;
                case 0x020CD976u: goto resume_20CD976;
                case 0x020CD978u: goto resume_20CD978;
                case 0x020CD99Au: goto resume_20CD99A;
                case 0x020CD99Eu: goto resume_20CD99E;
                case 0x020CD9A6u: goto resume_20CD9A6;
                case 0x020CD9BEu: goto resume_20CD9BE;
                case 0x020CD9C0u: goto resume_20CD9C0;
                case 0x020CD9C8u: goto resume_20CD9C8;
                case 0x020CDA00u: goto resume_20CDA00;
                case 0x020CDA08u: goto resume_20CDA08;
                case 0x020CDA20u: goto resume_20CDA20;
                case 0x020CDA22u: goto resume_20CDA22;
                case 0x020CDA2Au: goto resume_20CDA2A;
                case 0x020CDA2Eu: goto resume_20CDA2E;
                case 0x020CDA54u: goto resume_20CDA54;
                case 0x020CDA76u: goto resume_20CDA76;
                case 0x020CDA7Cu: goto resume_20CDA7C;
                case 0x020CDAC8u: goto resume_20CDAC8;
                case 0x020CDAECu: goto resume_20CDAEC;
                case 0x020CDAEEu: goto resume_20CDAEE;
                case 0x020CDAFCu: goto resume_20CDAFC;
                case 0x020CDB12u: goto resume_20CDB12;
                case 0x020CDB14u: goto resume_20CDB14;
                case 0x020CDB5Eu: goto resume_20CDB5E;
                case 0x020CDB76u: goto resume_20CDB76;
                case 0x020CDBA8u: goto resume_20CDBA8;
                case 0x020CDBAEu: goto resume_20CDBAE;
                case 0x020CDBB4u: goto resume_20CDBB4;
                case 0x020CDBBAu: goto resume_20CDBBA;
                case 0x020CDBBEu: goto resume_20CDBBE;
                case 0x020CDBC0u: goto resume_20CDBC0;
                case 0x020CDC4Eu: goto resume_20CDC4E;
                case 0x020CDC5Cu: goto resume_20CDC5C;
                case 0x020CDC60u: goto resume_20CDC60;
                case 0x020CDC6Cu: goto resume_20CDC6C;
            }
            // Unsigned range test: (address - 0x020CD47E) < 0x7FE holds exactly for
            // 0x020CD47E..0x020CDC7B, the body of this routine. An address below 0x020CD47E wraps
            // to a huge value and fails. An in-body address with no label throws JumpError rather
            // than running from a point this routine cannot enter. Any address outside leaves
            // through IndirectJump and then TailJump, with the current R14 and the entry return
            // address.
            if ((_target_1 & ~1u) - 0x020cd47eu < 0x7feu) throw Recomp.JumpError("FUN_020CD47C", 0x020cdc70u, _target_1);
            // R14 here is whatever the last call in this routine stored in it, not the caller's
            // address. That value and _save are both handed to TailJump.
            uint _lr = ctx.R14;
            Recomp.IndirectJump(ctx, _target_1);
            Recomp.TailJump(ctx, _lr, _save);
            // A normal return arrives here with the frame fully released and R4-R7 restored.
            return_20CD47C: ;
            // Bit 5 of CPSR is the ARM Thumb state bit. It is set from bit 0 of the return address,
            // as an ARM interworking return would set it, so the caller resumes in the instruction
            // set its return address selects.
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (_target_1 & 1u) << 5, 255);
        }
    }
}
