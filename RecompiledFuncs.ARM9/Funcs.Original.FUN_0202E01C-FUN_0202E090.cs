/*
 * Seven ARM9 Thumb routines that run against the guest registers in RecompContext and guest
 * memory, each taking a structure address in R0. FUN_0202E01C, FUN_0202E040, FUN_0202E054 and
 * FUN_0202E070 write the constant 0x020faf84 into the structure's first word, call one or two
 * further routines and return the same address in R0. FUN_0202E01C also clears bits 0–2 of the
 * word at offset 0x50 and zeroes the word at 0x68. FUN_0202E084 returns the word at offset 4,
 * FUN_0202E088 returns bits 0–1 of the word at 0x50, and FUN_0202E090 branches on bit 2 of that
 * word, so these read the bits FUN_0202E01C clears. Every routine adds to Scheduler.Cycles per
 * block, runs HandleEvents once the count reaches Scheduler.NextEvent, wraps each outgoing call in
 * PushActiveCall/PopActiveCall so an unwinding run can resume after it, and checks its return
 * target against the caller's LR kept in R12 from entry.
 */
using System.Diagnostics.CodeAnalysis;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9
{
    public static unsafe partial class Funcs
    {
        public static partial class Original
        {
    /// <summary>
    /// Returns the R0 address unchanged in R0. R4 carries it across the call to FUN_0202D894, and
    /// R3 and R5 are used as scratch, so all three are pushed with LR and restored by the closing
    /// POP.
    /// </summary>
    public static void FUN_0202E01C(RecompContext ctx)
    {
        Recomp.NoteEntry(0x0202e01c);
    
        // halfword_bit to R12
        uint R12 = ctx.R14 & ~1u;
    
        // Process resume point if applicable
        if (Recomp.HasPendingResume)
        {
        // A pending resume at 0x0202e038 skips the cycle charge, the PUSH and all stores. That
        // address is the BL's return address with its Thumb bit cleared. Execution goes straight
        // to the code after the call.
        if (Recomp.TakePendingResume(0x0202e038)) goto L_0202e038;
        }
    
        // The block is charged before it runs. If the total has reached Scheduler.NextEvent,
        // HandleEvents is called before any guest register or memory write in this routine.
        Scheduler.Cycles += CPUTiming.FetchCycles(0x0202e000, 2, true) + CPUTiming.FetchCycles(0x0202e020, 12, true);
        Recomp.NoteBlock(ctx, 0x0202e01c);
        if (Scheduler.Cycles >= Scheduler.NextEvent)
            Recomp.HandleEvents(ctx, 0x0202e01c);
    
        // 0x0202e01c: PUSH {r3, r4, r5, r14}
        {
            // The registers are stored at ascending addresses from SP-16, lowest register lowest,
            // and only then is SP lowered. This is the layout the POP reads back from offsets 0,
            // 4, 8 and 12.
            uint sp = ctx.R13;
            uint addr = sp - 16;
            Memory.Write32(addr, ctx.R3);
            Memory.Write32(addr + 4, ctx.R4);
            Memory.Write32(addr + 8, ctx.R5);
            Memory.Write32(addr + 12, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 4, true);
            ctx.R13 = sp - 16;
        }
    
        // 0x0202e01e: LDR r3,=0x020faf84
        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0202e03c);
        // The literal goes into R3 directly. Only the timing of reading its pool word at
        // 0x0202e03c is charged; that memory is not read.
        ctx.R3 = 0x020faf84;
        // 0x0202e020: ADD r4,r0,#0
        {
            // With a zero addend the sum equals R0, so C and V always come out false. In effect
            // this copies the structure address into R4 for use after the call.
            uint Rs = ctx.R0;
            uint Ro = 0;
            uint result = ctx.R0 + Ro;
            ctx.C = result < ctx.R0;
            ctx.V = ((ctx.R0 ^ result) & (Ro ^ result)) >> 31 != 0;
            ctx.R4 = result;
        }
        // 0x0202e022: STR r3,[r4]
        Memory.Write32(ctx.R4, ctx.R3);
        // 0x0202e024: LDR r3,[r4,#0x50]
        ctx.R3 = Loads.Word(ctx.R4 + 80);
        // 0x0202e026: MOV r5,#3
        ctx.R5 = 3;
        // 0x0202e028: BIC r3,r5
        ctx.R3 = ctx.R3 & ~ctx.R5;
        // 0x0202e02a: MOV r5,#0
        ctx.R5 = 0;
        // 0x0202e02c: STR r5,[r4,#0x68]
        Memory.Write32(ctx.R4 + 104, ctx.R5);
        // 0x0202e02e: MOV r5,#4
        ctx.R5 = 4;
        // 0x0202e030: BIC r3,r5
        {
            // R3 is the word from offset 0x50 with bits 0–1 already cleared by the BIC with 3, and
            // this clears bit 2 as well. Example: 0x0000000F becomes 0x0000000C, then 0x00000008,
            // which is stored back at 0x50. R5 was 0 for the store to 0x68 before it became 4
            // here.
            uint result = ctx.R3 & ~ctx.R5;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0;
            ctx.R3 = result;
        }
        // 0x0202e032: STR r3,[r4,#0x50]
        Memory.Write32(ctx.R4 + 80, ctx.R3);
        // 0x0202e034: BL 0x0202d894
        Scheduler.Cycles += CPUTiming.JumpCycles(0x0202d894, true);
        // LR gets 0x0202e039, the return address with bit 0 set for Thumb. The active-call entry
        // uses 0x0202e038 without that bit. R0 has not been written since entry, so FUN_0202D894
        // receives the structure address in R0.
        ctx.R14 = 0x0202e039; // (LR address)
            Recomp.PushActiveCall(0x0202e038);
            Funcs.FUN_0202D894(ctx);
            Recomp.PopActiveCall();
        // If the callee left the run unwinding, this routine returns at once. The exception is
        // when TryResumeAt accepts 0x0202e038; then it continues below as after a normal return.
        if ((Recomp.IsUnwinding) && !(Recomp.TryResumeAt(0x0202e038)))
            return;
    
    // Reached both by the normal return from FUN_0202D894 and by a resume taken at entry.
    L_0202e038:
        Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0202e020, 2, true);
    
        // 0x0202e038: ADD r0,r4,#0
        {
            uint Rs = ctx.R4;
            uint Ro = 0;
            uint result = ctx.R4 + Ro;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0;
            ctx.C = result < ctx.R4;
            ctx.V = ((ctx.R4 ^ result) & (Ro ^ result)) >> 31 != 0;
            ctx.R0 = result;
        }
        // 0x0202e03a: POP {r3, r4, r5, pc}
        {
            uint sp = ctx.R13;
            uint addr = sp;
            ctx.R3 = Memory.Read32(addr);
            ctx.R4 = Memory.Read32(addr + 4);
            ctx.R5 = Memory.Read32(addr + 8);
            uint newPC = Memory.Read32(addr + 12);
            // The POP undoes the PUSH. The saved words come back from SP upward, the word saved
            // from LR becomes newPC, and SP rises by 16.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 4, false);
            ctx.R13 = sp + 16;
            Scheduler.Cycles += CPUTiming.JumpCycles(newPC, (newPC & 1) != 0);
            // R12 holds the caller's LR with bit 0 cleared, taken at entry. If newPC with bit 0
            // cleared matches it, this is an ordinary return and only the CPSR write below runs.
            uint R12_0x0202e03a_TailCall = R12;
            R12 = newPC >> 1 << 1;
            // Tail call: jump out instead of calling
            if (R12 != R12_0x0202e03a_TailCall)
            {
                // This is an unsigned range test. Any target from 0x0202e01e through 0x0202e03f
                // lands inside this routine past its entry and raises JumpError. Example: newPC
                // 0x0202e039 gives R12 0x0202e038, and 0x0202e038 - 0x0202e01e = 0x1a < 0x22, so
                // it throws. A target below 0x0202e01e wraps to a huge value and passes.
                if (R12 - 0x0202e01e < 0x22)
                    throw Recomp.JumpError("FUN_0202E01C", 0x0202e03a, newPC);
                uint LR_0x0202e03a = ctx.R14;
                // Setup registers and jump to target
                Recomp.IndirectJump(ctx, newPC);
                // TailJump gets both the current LR and the entry return address, which was saved
                // before R12 was overwritten.
                Recomp.TailJump(ctx, LR_0x0202e03a, R12_0x0202e03a_TailCall);
            }
            // CPSR bit 5 (0x20) is replaced by bit 0 of the return address. For example, the return
            // address = 0x0202e039 sets it.
            ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDF | ((newPC & 1) << 5), 0xFF);
            return; // 'bx' instruction
        }
    }

    /// <summary>
    /// Writes 0x020faf84 into the first word at R0 and calls FUN_0202E0E0 with R0 unchanged and R1
    /// still holding that constant. It returns the address in R0. Only R4 and LR are saved, with R4
    /// carrying the address across the call.
    /// </summary>
    public static void FUN_0202E040(RecompContext ctx)
    {
        Recomp.NoteEntry(0x0202e040);
    
        // halfword_bit to R12
        uint R12 = ctx.R14 & ~1u;
    
        // Process resume point if applicable
        if (Recomp.HasPendingResume)
        {
        // There is one call, so 0x0202e04c is the only resume point.
        if (Recomp.TakePendingResume(0x0202e04c)) goto L_0202e04c;
        }
    
        Scheduler.Cycles += CPUTiming.FetchCycles(0x0202e040, 6, true);
        Recomp.NoteBlock(ctx, 0x0202e040);
        if (Scheduler.Cycles >= Scheduler.NextEvent)
            Recomp.HandleEvents(ctx, 0x0202e040);
    
        // 0x0202e040: PUSH {r4, r14}
        {
            uint sp = ctx.R13;
            uint addr = sp - 8;
            Memory.Write32(addr, ctx.R4);
            Memory.Write32(addr + 4, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 2, true);
            ctx.R13 = sp - 8;
        }
    
        // 0x0202e042: LDR r1,=0x020faf84
        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0202e050);
        ctx.R1 = 0x020faf84;
        // 0x0202e044: ADD r4,r0,#0
        {
            uint Rs = ctx.R0;
            uint Ro = 0;
            uint result = ctx.R0 + Ro;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0;
            ctx.C = result < ctx.R0;
            ctx.V = ((ctx.R0 ^ result) & (Ro ^ result)) >> 31 != 0;
            ctx.R4 = result;
        }
        // 0x0202e046: STR r1,[r4]
        Memory.Write32(ctx.R4, ctx.R1);
        // 0x0202e048: BL 0x0202e0e0
        Scheduler.Cycles += CPUTiming.JumpCycles(0x0202e0e0, true);
        ctx.R14 = 0x0202e04d; // (LR address)
            Recomp.PushActiveCall(0x0202e04c);
            Funcs.FUN_0202E0E0(ctx);
            Recomp.PopActiveCall();
        if ((Recomp.IsUnwinding) && !(Recomp.TryResumeAt(0x0202e04c)))
            return;
    
    L_0202e04c:
        Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0202e040, 2, true);
    
        // 0x0202e04c: ADD r0,r4,#0
        {
            uint Rs = ctx.R4;
            uint Ro = 0;
            uint result = ctx.R4 + Ro;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0;
            ctx.C = result < ctx.R4;
            ctx.V = ((ctx.R4 ^ result) & (Ro ^ result)) >> 31 != 0;
            ctx.R0 = result;
        }
        // 0x0202e04e: POP {r4, pc}
        {
            uint sp = ctx.R13;
            uint addr = sp;
            ctx.R4 = Memory.Read32(addr);
            uint newPC = Memory.Read32(addr + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 2, false);
            ctx.R13 = sp + 8;
            Scheduler.Cycles += CPUTiming.JumpCycles(newPC, (newPC & 1) != 0);
            uint R12_0x0202e04e_TailCall = R12;
            R12 = newPC >> 1 << 1;
            // Tail call: jump out instead of calling
            if (R12 != R12_0x0202e04e_TailCall)
            {
                // Throws for targets 0x0202e042 through 0x0202e053, which lie inside the body past
                // the first instruction. The entry 0x0202e040 wraps to a huge difference and
                // passes. Example: 0x0202e04c - 0x0202e042 = 0x0a < 0x12, so it throws.
                if (R12 - 0x0202e042 < 0x12)
                    throw Recomp.JumpError("FUN_0202E040", 0x0202e04e, newPC);
                uint LR_0x0202e04e = ctx.R14;
                // Setup registers and jump to target
                Recomp.IndirectJump(ctx, newPC);
                Recomp.TailJump(ctx, LR_0x0202e04e, R12_0x0202e04e_TailCall);
            }
            ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDF | ((newPC & 1) << 5), 0xFF);
            return; // 'bx' instruction
        }
    }

    /// <summary>
    /// Same prologue and store as FUN_0202E040. After FUN_0202E0E0 returns, it reloads R0 from R4
    /// and calls FUN_0205799C, so both callees see the structure address in R0, and it still
    /// returns that address.
    /// </summary>
    public static void FUN_0202E054(RecompContext ctx)
    {
        Recomp.NoteEntry(0x0202e054);
    
        // halfword_bit to R12
        uint R12 = ctx.R14 & ~1u;
    
        // Process resume point if applicable
        if (Recomp.HasPendingResume)
        {
        if (Recomp.TakePendingResume(0x0202e060)) goto L_0202e060;
        // Resuming at 0x0202e066 also skips the call to FUN_0205799C and goes straight to the
        // epilogue.
        if (Recomp.TakePendingResume(0x0202e066)) goto L_0202e066;
        }
    
        Scheduler.Cycles += CPUTiming.FetchCycles(0x0202e040, 6, true);
        Recomp.NoteBlock(ctx, 0x0202e054);
        if (Scheduler.Cycles >= Scheduler.NextEvent)
            Recomp.HandleEvents(ctx, 0x0202e054);
    
        // 0x0202e054: PUSH {r4, r14}
        {
            uint sp = ctx.R13;
            uint addr = sp - 8;
            Memory.Write32(addr, ctx.R4);
            Memory.Write32(addr + 4, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 2, true);
            ctx.R13 = sp - 8;
        }
    
        // 0x0202e056: LDR r1,=0x020faf84
        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0202e06c);
        ctx.R1 = 0x020faf84;
        // 0x0202e058: ADD r4,r0,#0
        {
            uint Rs = ctx.R0;
            uint Ro = 0;
            uint result = ctx.R0 + Ro;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0;
            ctx.C = result < ctx.R0;
            ctx.V = ((ctx.R0 ^ result) & (Ro ^ result)) >> 31 != 0;
            ctx.R4 = result;
        }
        // 0x0202e05a: STR r1,[r4]
        Memory.Write32(ctx.R4, ctx.R1);
        // 0x0202e05c: BL 0x0202e0e0
        Scheduler.Cycles += CPUTiming.JumpCycles(0x0202e0e0, true);
        ctx.R14 = 0x0202e061; // (LR address)
            Recomp.PushActiveCall(0x0202e060);
            Funcs.FUN_0202E0E0(ctx);
            Recomp.PopActiveCall();
        if ((Recomp.IsUnwinding) && !(Recomp.TryResumeAt(0x0202e060)))
            return;
    
    // Reached after FUN_0202E0E0 returns or on resume. Whatever that callee left in R0 is replaced
    // by the structure address from R4 before the next call.
    L_0202e060:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x0202e060, 3, true);
    
        // 0x0202e060: ADD r0,r4,#0
        {
            uint Rs = ctx.R4;
            uint Ro = 0;
            uint result = ctx.R4 + Ro;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0;
            ctx.C = result < ctx.R4;
            ctx.V = ((ctx.R4 ^ result) & (Ro ^ result)) >> 31 != 0;
            ctx.R0 = result;
        }
        // 0x0202e062: BL 0x0205799c
        Scheduler.Cycles += CPUTiming.JumpCycles(0x0205799c, true);
        ctx.R14 = 0x0202e067; // (LR address)
            Recomp.PushActiveCall(0x0202e066);
            Funcs.FUN_0205799C(ctx);
            Recomp.PopActiveCall();
        if ((Recomp.IsUnwinding) && !(Recomp.TryResumeAt(0x0202e066)))
            return;
    
    // R0 is reloaded from R4 again, so the caller gets the structure address and not the R0 left
    // by FUN_0205799C.
    L_0202e066:
        Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0202e060, 2, true);
    
        // 0x0202e066: ADD r0,r4,#0
        {
            uint Rs = ctx.R4;
            uint Ro = 0;
            uint result = ctx.R4 + Ro;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0;
            ctx.C = result < ctx.R4;
            ctx.V = ((ctx.R4 ^ result) & (Ro ^ result)) >> 31 != 0;
            ctx.R0 = result;
        }
        // 0x0202e068: POP {r4, pc}
        {
            uint sp = ctx.R13;
            uint addr = sp;
            ctx.R4 = Memory.Read32(addr);
            uint newPC = Memory.Read32(addr + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 2, false);
            ctx.R13 = sp + 8;
            Scheduler.Cycles += CPUTiming.JumpCycles(newPC, (newPC & 1) != 0);
            uint R12_0x0202e068_TailCall = R12;
            R12 = newPC >> 1 << 1;
            // Tail call: jump out instead of calling
            if (R12 != R12_0x0202e068_TailCall)
            {
                // Throws for targets 0x0202e056 through 0x0202e06f. Both resume addresses,
                // 0x0202e060 and 0x0202e066, fall in that span.
                if (R12 - 0x0202e056 < 0x1a)
                    throw Recomp.JumpError("FUN_0202E054", 0x0202e068, newPC);
                uint LR_0x0202e068 = ctx.R14;
                // Setup registers and jump to target
                Recomp.IndirectJump(ctx, newPC);
                Recomp.TailJump(ctx, LR_0x0202e068, R12_0x0202e068_TailCall);
            }
            ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDF | ((newPC & 1) << 5), 0xFF);
            return; // 'bx' instruction
        }
    }

    /// <summary>
    /// Same sequence as FUN_0202E040: store 0x020faf84 at [R0], call FUN_0202E0E0, return the
    /// address. It has its own entry, resume and guard addresses.
    /// </summary>
    public static void FUN_0202E070(RecompContext ctx)
    {
        Recomp.NoteEntry(0x0202e070);
    
        // halfword_bit to R12
        uint R12 = ctx.R14 & ~1u;
    
        // Process resume point if applicable
        if (Recomp.HasPendingResume)
        {
        if (Recomp.TakePendingResume(0x0202e07c)) goto L_0202e07c;
        }
    
        Scheduler.Cycles += CPUTiming.FetchCycles(0x0202e060, 6, true);
        Recomp.NoteBlock(ctx, 0x0202e070);
        if (Scheduler.Cycles >= Scheduler.NextEvent)
            Recomp.HandleEvents(ctx, 0x0202e070);
    
        // 0x0202e070: PUSH {r4, r14}
        {
            uint sp = ctx.R13;
            uint addr = sp - 8;
            Memory.Write32(addr, ctx.R4);
            Memory.Write32(addr + 4, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 2, true);
            ctx.R13 = sp - 8;
        }
    
        // 0x0202e072: LDR r1,=0x020faf84
        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0202e080);
        ctx.R1 = 0x020faf84;
        // 0x0202e074: ADD r4,r0,#0
        {
            uint Rs = ctx.R0;
            uint Ro = 0;
            uint result = ctx.R0 + Ro;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0;
            ctx.C = result < ctx.R0;
            ctx.V = ((ctx.R0 ^ result) & (Ro ^ result)) >> 31 != 0;
            ctx.R4 = result;
        }
        // 0x0202e076: STR r1,[r4]
        Memory.Write32(ctx.R4, ctx.R1);
        // 0x0202e078: BL 0x0202e0e0
        Scheduler.Cycles += CPUTiming.JumpCycles(0x0202e0e0, true);
        ctx.R14 = 0x0202e07d; // (LR address)
            Recomp.PushActiveCall(0x0202e07c);
            Funcs.FUN_0202E0E0(ctx);
            Recomp.PopActiveCall();
        if ((Recomp.IsUnwinding) && !(Recomp.TryResumeAt(0x0202e07c)))
            return;
    
    L_0202e07c:
        Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0202e060, 2, true);
    
        // 0x0202e07c: ADD r0,r4,#0
        {
            uint Rs = ctx.R4;
            uint Ro = 0;
            uint result = ctx.R4 + Ro;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0;
            ctx.C = result < ctx.R4;
            ctx.V = ((ctx.R4 ^ result) & (Ro ^ result)) >> 31 != 0;
            ctx.R0 = result;
        }
        // 0x0202e07e: POP {r4, pc}
        {
            uint sp = ctx.R13;
            uint addr = sp;
            ctx.R4 = Memory.Read32(addr);
            uint newPC = Memory.Read32(addr + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 2, false);
            ctx.R13 = sp + 8;
            Scheduler.Cycles += CPUTiming.JumpCycles(newPC, (newPC & 1) != 0);
            uint R12_0x0202e07e_TailCall = R12;
            R12 = newPC >> 1 << 1;
            // Tail call: jump out instead of calling
            if (R12 != R12_0x0202e07e_TailCall)
            {
                // The guarded span is 0x0202e072 through 0x0202e083. The entry address itself
                // wraps and passes.
                if (R12 - 0x0202e072 < 0x12)
                    throw Recomp.JumpError("FUN_0202E070", 0x0202e07e, newPC);
                uint LR_0x0202e07e = ctx.R14;
                // Setup registers and jump to target
                Recomp.IndirectJump(ctx, newPC);
                Recomp.TailJump(ctx, LR_0x0202e07e, R12_0x0202e07e_TailCall);
            }
            ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDF | ((newPC & 1) << 5), 0xFF);
            return; // 'bx' instruction
        }
    }

    /// <summary>
    /// Leaf routine. It loads the word at R0+4 into R0 and returns through LR without using the
    /// stack, and with no calls it has no resume points.
    /// </summary>
    public static void FUN_0202E084(RecompContext ctx)
    {
        Recomp.NoteEntry(0x0202e084);
    
        // halfword_bit to R12
        uint R12 = ctx.R14 & ~1u;
    
        Scheduler.Cycles += CPUTiming.FetchCycles(0x0202e080, 2, true);
        Recomp.NoteBlock(ctx, 0x0202e084);
        if (Scheduler.Cycles >= Scheduler.NextEvent)
            Recomp.HandleEvents(ctx, 0x0202e084);
    
        // 0x0202e084: LDR r0,[r0,#4]
        ctx.R0 = Loads.Word(ctx.R0 + 4);
        // 0x0202e086: BX lr
        Scheduler.Cycles += CPUTiming.JumpCycles(ctx.R14, ctx.R14 % 2 == 1);
    
        // With no PUSH, the return target is LR itself, compared against the copy taken at entry.
        uint LR_0x0202e084_TailCall = R12;
        R12 = ctx.R14 >> 1 << 1;
        // Tail call: jump out instead of calling
        if (R12 != LR_0x0202e084_TailCall)
        {
            // R12 - 0x0202e086 < 2 holds only when R12 equals 0x0202e086, the BX's own address.
            // That target raises JumpError.
            if (R12 - 0x0202e086 < 0x02)
                throw Recomp.JumpError("FUN_0202E084", 0x0202e086, ctx.R14);
            uint LR_0x0202e084 = ctx.R14;
            // Setup registers and jump to target
            Recomp.IndirectJump(ctx, LR_0x0202e084);
            Recomp.TailJump(ctx, LR_0x0202e084, LR_0x0202e084_TailCall);
        }
        ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDF | ((ctx.R14 & 1) << 5), 0xFF);
        return; // 'bx' instruction
    }

    /// <summary>
    /// Returns bits 0–1 of the word at R0+0x50, the same two bits that FUN_0202E01C clears.
    /// </summary>
    public static void FUN_0202E088(RecompContext ctx)
    {
        Recomp.NoteEntry(0x0202e088);
    
        // halfword_bit to R12
        uint R12 = ctx.R14 & ~1u;
    
        Scheduler.Cycles += CPUTiming.FetchCycles(0x0202e080, 4, true);
        Recomp.NoteBlock(ctx, 0x0202e088);
        if (Scheduler.Cycles >= Scheduler.NextEvent)
            Recomp.HandleEvents(ctx, 0x0202e088);
    
        // 0x0202e088: LDR r0,[r0,#0x50]
        ctx.R0 = Loads.Word(ctx.R0 + 80);
        // 0x0202e08a: LSL r0,r0,#30
        ctx.R0 = ctx.R0 << 30;
        // 0x0202e08c: LSR r0,r0,#30
        {
            uint Ro = 30;
            // Shifting left by 30 and then right by 30 keeps only the low two bits. Example:
            // 0x0000000E becomes 0x80000000 after the LSL, then 2.
            uint result = ctx.R0 >> 30;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0;
            // C takes bit 29 of the left-shifted value, the last bit moved out by the right shift.
            // In the example, bit 29 of 0x80000000 is 0, so C is false.
            ctx.C = (ctx.R0 & ((uint)1 << ((int)Ro - 1))) != 0;
            ctx.R0 = result;
        }
        // 0x0202e08e: BX lr
        Scheduler.Cycles += CPUTiming.JumpCycles(ctx.R14, ctx.R14 % 2 == 1);
    
        uint LR_0x0202e088_TailCall = R12;
        R12 = ctx.R14 >> 1 << 1;
        // Tail call: jump out instead of calling
        if (R12 != LR_0x0202e088_TailCall)
        {
            // Targets 0x0202e08a through 0x0202e08f, the body after the first instruction, raise
            // JumpError.
            if (R12 - 0x0202e08a < 0x06)
                throw Recomp.JumpError("FUN_0202E088", 0x0202e08e, ctx.R14);
            uint LR_0x0202e088 = ctx.R14;
            // Setup registers and jump to target
            Recomp.IndirectJump(ctx, LR_0x0202e088);
            Recomp.TailJump(ctx, LR_0x0202e088, LR_0x0202e088_TailCall);
        }
        ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDF | ((ctx.R14 & 1) << 5), 0xFF);
        return; // 'bx' instruction
    }

    /// <summary>
    /// Tests bit 2 of the word at R0+0x50, the bit FUN_0202E01C clears with BIC 4. If set, R0 is
    /// advanced by 0x6c and FUN_020D0E88 is called; if clear, R0 is advanced by 8 and FUN_02006EAC
    /// is called. Each path has its own POP and returns whatever its callee left in R0.
    /// </summary>
    public static void FUN_0202E090(RecompContext ctx)
    {
        Recomp.NoteEntry(0x0202e090);
    
        // halfword_bit to R12
        uint R12 = ctx.R14 & ~1u;
    
        // Process resume point if applicable
        if (Recomp.HasPendingResume)
        {
        // There are three resume points: after the FUN_020D0E88 call, at the bit-clear target
        // 0x0202e0a2, and after the FUN_02006EAC call.
        if (Recomp.TakePendingResume(0x0202e0a0)) goto L_0202e0a0;
        if (Recomp.TakePendingResume(0x0202e0a2)) goto L_0202e0a2;
        if (Recomp.TakePendingResume(0x0202e0a8)) goto L_0202e0a8;
        }
    
        Scheduler.Cycles += CPUTiming.FetchCycles(0x0202e080, 5, true);
        Recomp.NoteBlock(ctx, 0x0202e090);
        if (Scheduler.Cycles >= Scheduler.NextEvent)
            Recomp.HandleEvents(ctx, 0x0202e090);
    
        // 0x0202e090: PUSH {r3, r14}
        {
            uint sp = ctx.R13;
            uint addr = sp - 8;
            Memory.Write32(addr, ctx.R3);
            Memory.Write32(addr + 4, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 2, true);
            ctx.R13 = sp - 8;
        }
    
        // 0x0202e092: LDR r1,[r0,#0x50]
        ctx.R1 = Loads.Word(ctx.R0 + 80);
        // 0x0202e094: LSL r1,r1,#29
        ctx.R1 = ctx.R1 << 29;
        // 0x0202e096: LSR r1,r1,#31
        {
            // LSL 29 moves bit 2 to bit 31 and LSR 31 brings it down to bit 0, so R1 is 0 or 1. Z
            // is set when bit 2 was clear. Example: word 0x0000000C gives 0x80000000, then 1, so Z
            // is false and the 0x6c path runs.
            uint result = ctx.R1 >> 31;
            ctx.Z = result == 0;
            ctx.R1 = result;
        }
        // 0x0202e098: BEQ 0x0202e0a2
        if (ctx.Z)
            {
            // Bit 2 is clear, so the 0x6c path is skipped entirely.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202e0a2, true);
            goto L_0202e0a2;
            }
        // Fall-through charge for the bit-set path.
        Scheduler.Cycles += CPUTiming.FetchCycles(0x0202e080, 3, true);
        // 0x0202e09a: ADD r0,#0x6c
        {
            uint Rs = ctx.R0;
            uint Ro = 108;
            uint result = ctx.R0 + Ro;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0;
            ctx.C = result < ctx.R0;
            ctx.V = ((ctx.R0 ^ result) & (Ro ^ result)) >> 31 != 0;
            ctx.R0 = result;
        }
        // 0x0202e09c: BL 0x020d0e88
        Scheduler.Cycles += CPUTiming.JumpCycles(0x020d0e88, true);
        ctx.R14 = 0x0202e0a1; // (LR address)
            Recomp.PushActiveCall(0x0202e0a0);
            Funcs.FUN_020D0E88(ctx);
            Recomp.PopActiveCall();
        if ((Recomp.IsUnwinding) && !(Recomp.TryResumeAt(0x0202e0a0)))
            return;
    
    // The bit-set path returns from here and never reaches the R0+8 code below.
    L_0202e0a0:
        Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0202e0a0, 1, true);
    
        // 0x0202e0a0: POP {r3, pc}
        {
            uint sp = ctx.R13;
            uint addr = sp;
            ctx.R3 = Memory.Read32(addr);
            uint newPC = Memory.Read32(addr + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 2, false);
            ctx.R13 = sp + 8;
            Scheduler.Cycles += CPUTiming.JumpCycles(newPC, (newPC & 1) != 0);
            uint R12_0x0202e0a0_TailCall = R12;
            R12 = newPC >> 1 << 1;
            // Tail call: jump out instead of calling
            if (R12 != R12_0x0202e0a0_TailCall)
            {
                // A popped target of exactly 0x0202e0a2 continues at the bit-clear path in this
                // routine instead of raising. Any other target from 0x0202e092 through 0x0202e0a9
                // throws.
                if (R12 == 0x0202e0a2)
                    goto L_0202e0a2;
                if (R12 - 0x0202e092 < 0x18)
                    throw Recomp.JumpError("FUN_0202E090", 0x0202e0a0, newPC);
                uint LR_0x0202e0a0 = ctx.R14;
                // Setup registers and jump to target
                Recomp.IndirectJump(ctx, newPC);
                Recomp.TailJump(ctx, LR_0x0202e0a0, R12_0x0202e0a0_TailCall);
            }
            ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDF | ((newPC & 1) << 5), 0xFF);
            return; // 'bx' instruction
        }
    
    // Entered on the bit-clear branch, on resume, or when a POP here targets 0x0202e0a2. On the
    // branch from the bit test, R0 is still the structure address, so FUN_02006EAC receives that
    // address plus 8.
    L_0202e0a2:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x0202e0a0, 3, true);
    
        // 0x0202e0a2: ADD r0,#8
        {
            uint Rs = ctx.R0;
            uint Ro = 8;
            uint result = ctx.R0 + Ro;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0;
            ctx.C = result < ctx.R0;
            ctx.V = ((ctx.R0 ^ result) & (Ro ^ result)) >> 31 != 0;
            ctx.R0 = result;
        }
        // 0x0202e0a4: BL 0x02006eac
        Scheduler.Cycles += CPUTiming.JumpCycles(0x02006eac, true);
        ctx.R14 = 0x0202e0a9; // (LR address)
            Recomp.PushActiveCall(0x0202e0a8);
            Funcs.FUN_02006EAC(ctx);
            Recomp.PopActiveCall();
        if ((Recomp.IsUnwinding) && !(Recomp.TryResumeAt(0x0202e0a8)))
            return;
    
    L_0202e0a8:
        Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0202e0a0, 1, true);
    
        // 0x0202e0a8: POP {r3, pc}
        {
            uint sp = ctx.R13;
            uint addr = sp;
            ctx.R3 = Memory.Read32(addr);
            uint newPC = Memory.Read32(addr + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 2, false);
            ctx.R13 = sp + 8;
            Scheduler.Cycles += CPUTiming.JumpCycles(newPC, (newPC & 1) != 0);
            uint R12_0x0202e0a8_TailCall = R12;
            R12 = newPC >> 1 << 1;
            // Tail call: jump out instead of calling
            if (R12 != R12_0x0202e0a8_TailCall)
            {
                // Same special case as the earlier POP: 0x0202e0a2 goes back to the R0+8 path
                // rather than throwing.
                if (R12 == 0x0202e0a2)
                    goto L_0202e0a2;
                if (R12 - 0x0202e092 < 0x18)
                    throw Recomp.JumpError("FUN_0202E090", 0x0202e0a8, newPC);
                uint LR_0x0202e0a8 = ctx.R14;
                // Setup registers and jump to target
                Recomp.IndirectJump(ctx, newPC);
                Recomp.TailJump(ctx, LR_0x0202e0a8, R12_0x0202e0a8_TailCall);
            }
            ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDF | ((newPC & 1) << 5), 0xFF);
            return; // 'bx' instruction
        }
    }
        }
    }
}
